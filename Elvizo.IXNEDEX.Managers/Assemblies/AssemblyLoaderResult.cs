using System;
using System.Collections.Specialized;
using System.Reflection;
using System.Text;
using Elvizo.IXNEDEX.Managers.Properties;

namespace Elvizo.IXNEDEX.Managers.Assemblies
{
    /// <summary>
    /// <see cref="AssemblyLoaderResult"/> describes a result of an <see cref="Assembly"/> load.  This 
    /// can contain the resulting <see cref="Assembly"/> loaded or a collection of <see cref="String"/>s 
    /// describing any errors when attempting to load an <see cref="Assembly"/>.
    /// </summary>
    public class AssemblyLoaderResult
    {
        /// <summary>
        /// A result holds either a loaded assembly with no errors, or a null assembly with
        /// HasErrors set. Messages may be present in both cases.
        /// </summary>
        private Assembly assembly;
        private bool hasErrors;
        private StringCollection messages = new StringCollection();

        /// <summary>
        /// The loaded <see cref="Assembly"/>.  This can be <c>null</c> if there were errors attempting to 
        /// load an <see cref="Assembly"/>.
        /// </summary>
        public Assembly Assembly
        {
            get { return assembly; }
        }

        /// <summary>
        /// Indicates whether or not there were any errors loading an <see cref="Assembly"/>.
        /// </summary>
        public bool HasErrors
        {
            get { return hasErrors; }
        }

        /// <summary>
        /// A collection of messages describing errors if <see cref="HasErrors"/> is <c>true</c>.
        /// </summary>
        public StringCollection Messages
        {
            get { return messages; }
        }

        /// <summary>
        /// Constructor marking this as a successful load attempt with the given <see cref="Assembly"/>.
        /// </summary>
        public AssemblyLoaderResult(Assembly assembly)
        {
            if (assembly == null)
            {
                throw new ArgumentNullException("assembly");
            }

            this.assembly = assembly;
            hasErrors = false;
        }

        /// <summary>
        /// Constructor marking this as an unsuccessful load attempt with no messages.
        /// </summary>
        public AssemblyLoaderResult()
        {
            // This is the only constructor that allows a failed result with an empty message list.
            hasErrors = true;
        }

        /// <summary>
        /// Constructor marking this as an unsuccessful load with some error messages.
        /// </summary>
        public AssemblyLoaderResult(string[] messages)
        {
            if ((messages == null) || (messages.Length == 0))
            {
                // An empty array is rejected along with null. Callers with no messages use the
                // parameterless constructor.
                throw new ArgumentNullException("messages");
            }

            hasErrors = true;
            this.messages.AddRange(messages);
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public AssemblyLoaderResult(AssemblyLoaderResult loaderResult)
        {
            if (loaderResult == null)
            {
                throw new ArgumentNullException("loaderResult");
            }

            assembly = loaderResult.assembly;
            hasErrors = loaderResult.hasErrors;
            // The message collection is shared with the source, not copied, so adding a message to
            // either result shows up in both.
            messages = loaderResult.messages;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (hasErrors)
            {
                sb.AppendFormat(Resources.LoadAssemblyErrMsg);
                WriteMessages(sb);
            }
            else
            {
                sb.AppendFormat(Resources.LoadAssemblySuccessMsg, assembly);
                WriteMessages(sb);
            }

            return sb.ToString();
        }

        private void WriteMessages(StringBuilder sb)
        {
            foreach (string s in messages)
            {
                // Each message goes on its own tab-indented line under the header.
                sb.AppendFormat("\t{0}\n", s);    
            }
        }

        /// <summary>
        /// Simple transfer method.
        /// </summary>
        public void AddMessages(StringCollection messages)
        {
            // Messages are appended whatever the state. HasErrors is left unchanged, so a
            // successful result can carry messages.
            foreach (string s in messages)
            {
                this.messages.Add(s);
            }
        }

        /// <summary>
        /// Transfers results from another <see cref="AssemblyLoaderResult"/> object into this one.
        /// </summary>
        public void MergeResults(AssemblyLoaderResult loaderResult)
        {
            if (loaderResult == null)
            {
                throw new ArgumentNullException("loaderResult");
            }

            // Merging results that hold two different assemblies is refused. A null assembly on
            // either side is accepted.
            if (assembly != null && loaderResult.assembly != null && assembly != loaderResult.assembly)
            {
                throw new InvalidOperationException(Resources.MergeResultsExceptionErrMsg);
            }

            // Success wins. If either side loaded without errors, the merged result reports no
            // errors, and a merge never sets HasErrors back to true.
            if (hasErrors && !loaderResult.hasErrors)
            {
                hasErrors = loaderResult.hasErrors;
            }

            foreach (string message in loaderResult.messages)
            {
                messages.Add(message);
            }

            // Keeps this result's assembly when it has one, otherwise takes the other's, which may
            // also be null.
            if (assembly == null)
            {
                assembly = loaderResult.assembly;
            }
        }
    }
}
