using System;
using Elvizo.IXNEDEX.Managers.Assemblies;

namespace Elvizo.IXNEDEX.Managers.DynamicObjects.Exceptions
{
    /// <summary>
    /// Base exception for a failure to load an assembly.
    /// </summary>
    [Serializable]
    public class AssemblyLoadException : CreateObjectException
    {
        /// <summary>
        /// May be null, since the constructors do not check it.
        /// </summary>
        private AssemblyLoaderResult loaderResult;
        /// <summary>
        /// Gets the loaded assembly result.
        /// </summary>
        public AssemblyLoaderResult AssemblyLoaderResult { get { return loaderResult; } }

         /// <summary>
        /// Basic constructor for AssemblyLoadException.
        /// </summary>
        /// <param name="loaderResult">Loaded assembly result.</param>
        public AssemblyLoadException(AssemblyLoaderResult loaderResult)
        {
            this.loaderResult = loaderResult;
        }

        /// <summary>
        /// Specific constructor for AssemblyLoadException.
        /// </summary>
        /// <param name="loaderResult">Loaded assembly result.</param>
        /// <param name="message">Exception message.</param>
        public AssemblyLoadException(AssemblyLoaderResult loaderResult, string message)
            : base(message)
        {
            this.loaderResult = loaderResult;
        }

        /// <summary>
        /// Specific constructor for AssemblyLoadException.
        /// </summary>
        /// <param name="loaderResult">Loaded assembly result.</param>
        /// <param name="message">Exception message.</param>
        /// <param name="innerException">Exception thrown if any.</param>
        public AssemblyLoadException(AssemblyLoaderResult loaderResult, string message, Exception innerException)
            : base(message, innerException)
        {
            this.loaderResult = loaderResult;
        }

        /// <summary>
        /// Gets the leading error message.
        /// </summary>
        /// <value>
        /// The leading error message.
        /// </value>
        protected override object LeadingErrorMessage
        {
            get { return Properties.Resources.AssemblyLoadErrMsg; }
        }

        /// <summary>
        /// Gets the messages for customer support.
        /// </summary>
        /// <value>
        /// The messages for customer support.
        /// </value>
        protected override object MessagesForCustomerSupport
        {
            get
            {
                // Formatted into the support text by the base ToString, so its own ToString
                // decides what appears there.
                return loaderResult;
            }
        }
    }
}
