using System;

namespace Elvizo.IXNEDEX.SAL.Services
{
    /// <summary>
    /// This exception indicates that one of the operations within the Dataflow Service has 
    /// identified a logic fault.  The reason for this exception will exist as the message contained in the Exception
    /// being communicated back to the client.  
    /// </summary>
    [Serializable]
    public class DataflowServiceException : ApplicationException
    {
        /// <summary>
        /// Constructs a new instance of this exception with initialized default data.
        /// </summary>
        public DataflowServiceException()
        {
        }

        /// <summary>
        /// Constructs a new instance of this exception with the supplied exception's message as its content.
        /// </summary>
        /// <param name="e">the exception</param>
        public DataflowServiceException(Exception e) : base(e.Message, e)
        {}

        /// <summary>
        /// Constructs a new instance of this exception with the supplied message as its content.
        /// </summary>
        /// <param name="message">the text to be used as the message.</param>
        public DataflowServiceException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Constructs a new instance of this exception with the supplied message and inner exception as its content.
        /// </summary>
        /// <param name="message">the text to be used as the message.</param>
        /// <param name="InnerException">The inner context of the exception.</param>
        public DataflowServiceException(string message, Exception InnerException)
            : base(message, InnerException)
        {
        }
    }
}
