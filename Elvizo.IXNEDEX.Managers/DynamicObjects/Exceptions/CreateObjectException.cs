using System;
using Elvizo.IXNEDEX.Managers.Properties;

namespace Elvizo.IXNEDEX.Managers.DynamicObjects.Exceptions
{
    /// <summary>
    /// Exception that gets thrown whenever an issue occurs creating dynamically defined Spring objects.
    /// </summary>
    [Serializable]
    public class CreateObjectException : ApplicationException
    {
        /// <summary>
        /// Basic constructor for CreateObjectException.
        /// </summary>
        public CreateObjectException() { }

        /// <summary>
        /// Specific constructor for CreateObjectException.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public CreateObjectException(string message) : base(message) { }

        /// <summary>
        /// Specific constructor for CreateObjectException.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Exception thrown if any.</param>
        public CreateObjectException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Return exception description.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // LoadingExceptionMsg receives {0} lead message, {1} support details and {2} the full
            // base exception text.
            return string.Format(Resources.LoadingExceptionMsg, LeadingErrorMessage, MessagesForCustomerSupport, base.ToString());
        }

        /// <summary>
        /// Gets the leading error message.
        /// </summary>
        /// <value>
        /// The leading error message.
        /// </value>
        protected virtual object LeadingErrorMessage
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the messages for customer support.
        /// </summary>
        /// <value>
        /// The messages for customer support.
        /// </value>
        protected virtual object MessagesForCustomerSupport
        {
            get { return string.Empty; }
        }
    }
}
