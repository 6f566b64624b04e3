using Elvizo.IXNEDEX.Core;
using Elvizo.IXNEDEX.Managers.Properties;

namespace Elvizo.IXNEDEX.Managers.Authentication
{
    /// <summary>
    /// Holds the identity of the application being bootstrapped.
    /// </summary>
    public class BootstrapContext
    {
        /// <summary>
        /// Driver's application ID.
        /// </summary>
        public static readonly string APP_ID_INTERACTIVE_DRIVER = "ID";

        /// <summary>
        /// Enterprise designer application ID.
        /// </summary>
        public static readonly string APP_ID_ENTERPRISE_DESIGNER = "ED";

        /// <summary>
        /// Management console application ID.
        /// </summary>
        public static readonly string APP_ID_MANAGEMENT_CONSOLE = "MC";

        private string appId;
        private string appName;
        private static BootstrapContext context;

        /// <summary>
        /// Private, so GetInstance is the only way to obtain an instance.
        /// </summary>
        private BootstrapContext()
        {
        }
        /// <summary>
        /// Singleton method to get an instance of the context.
        /// </summary>
        /// <returns></returns>
        public static BootstrapContext GetInstance()
        {
            // The null check and assignment are not synchronized, so two threads on first use may
            // each create an instance.
            if (context == null)
            {
                context = new BootstrapContext();
            }
            return context;
        }

        /// <summary>
        /// Gets and sets the application's ID.
        /// </summary>
        public string AppId
        {
            get { return appId; }
            set { appId = value; }
        }
        /// <summary>
        /// Gets and sets the name of the application.
        /// </summary>
        public string AppName
        {
            get { return appName; }
            set { appName = value; }
        }
    }
}
