using System.Text;
using Spring.Context;
using Spring.Objects.Factory;
using Spring.Context.Support;
using Elvizo.IXNEDEX.Core.ExtensionMethods;
using log4net;
namespace Elvizo.IXNEDEX.Managers.DynamicObjects
{
     /// <summary>
    /// Stores objects that are instances of dynamically defined and instantiated classes.
    /// </summary>
    public class DynamicObjectStore : IApplicationContextAware
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DynamicObjectStore));
        #region APIs
        /// <summary>
        /// Gets the dynamically defined object with the given name from the application context.
        /// </summary>
        /// <param name="name">Name of the dynamic object.</param>
        public object Get(string name)
        {
            // Unknown names throw from Spring.
            object obj = ApplicationContext.GetObject(name);
            // Checked first so the log message is built only when trace logging is on.
            if (log.IsTraceEnabled())
                LogObjectCreation(obj);
            return obj;
        }
        #endregion

        #region Properties
         /// <summary>
        /// Gets or sets the application context.
        /// </summary>
        /// <value>The application context.</value>
        public IApplicationContext ApplicationContext { get; set; }
        #endregion

        #region Implementation
        private static void LogObjectCreation(object obj)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("Object added: obj = {0}", obj);
            if (obj != null)
            {
                sb.AppendFormat(", type = {0}", obj.GetType().FullName);
            }
            else
            {
                sb.Append(" and the object is null.");
            }
            log.Trace(sb.ToString());
        }
        #endregion
    }
}
