/*
 * Starts the desktop client. The constructor builds the shared services and wires them together in
 * a fixed order. Start logs in and runs the startup tasks, and Run shows the main window until it
 * closes. One EventMediator, InMemoryCache, AssemblyCache and Registry are shared by everything
 * built here, and each stage read from stages.xml gets a StageView factory in Registry. Start
 * depends on the StartupManager and wait UI that the constructor chose, and Run saves the settings
 * on every way out, including after an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.Managers;
using Elvizo.IXNEDEX.Managers.Assemblies;
using Elvizo.IXNEDEX.Managers.Assemblies.Loaders;
using Elvizo.IXNEDEX.Managers.Authentication;
using Elvizo.IXNEDEX.Managers.Authentication.Verification;
using Elvizo.IXNEDEX.Managers.Cache;
using Elvizo.IXNEDEX.Managers.DynamicObjects;
using Elvizo.IXNEDEX.Managers.Help;
using Elvizo.IXNEDEX.Managers.Startup;
using Elvizo.IXNEDEX.Managers.Startup.Tasks;
using Elvizo.IXNEDEX.Managers.Startup.UI;
using Elvizo.IXNEDEX.Managers.Views;
using Elvizo.IXNEDEX.Managers.WebServices.StartupTasks;
using Elvizo.IXNEDEX.SAL;
using log4net.Config;
using Spring.Context.Support;
using AuthenticationManager = Elvizo.IXNEDEX.Managers.Authentication.AuthenticationManager;

namespace Client
{
    /// <summary>
    /// The program's start: creates the client framework's objects, joins them, logs in and opens the
    /// main window.
    /// </summary>
    public class ClientApplication
    {
        public const string ApplicationName = "IXNEDEX Client";

        /// <summary>
        /// The one mediator shared by the cache refresher, the FolderService configurer, every
        /// stage view and the startup manager.
        /// </summary>
        public readonly EventMediator EventMediator = new EventMediator();
        public readonly StaticApplicationContext Registry = new StaticApplicationContext();
        public readonly AssemblyCache AssemblyCache = new AssemblyCache();
        public readonly HelpManager HelpManager;
        public readonly InMemoryCache InMemoryCache = new InMemoryCache();
        public readonly CacheRefresher CacheRefresher;
        public readonly AuthenticationManager AuthenticationManager;
        public readonly StartupManager StartupManager;
        public readonly ViewManager ViewManager;
        public readonly List<StageDefinition> Stages;

        public ClientApplication()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Relative paths used later resolve against the executable's folder, whatever folder
            // the program was launched from.
            Environment.CurrentDirectory = folder;
            // Logging is configured from the file beside the executable before any other service
            // is created.
            XmlConfigurator.Configure(new FileInfo(Path.Combine(folder, "log4net.config")));
            // CreateDirectory does nothing when the per-user folder already exists; it is created
            // before Settings.Load runs.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Application.CompanyName, Application.ProductName));
            Settings.Load();

            BootstrapContext.GetInstance().AppId = BootstrapContext.APP_ID_ENTERPRISE_DESIGNER;
            BootstrapContext.GetInstance().AppName = ApplicationName;

            Registry.RegisterSingleton("InMemoryCache", InMemoryCache);
            // Any object the registry configures under the name FolderService gets the shared
            // mediator; the cast throws if that object is not an IEventSubscriber.
            Registry.RegisterConfigurer("FolderService", target => ((IEventSubscriber)target).EventMediator = EventMediator);
            ServiceFacade facade = ServiceFacade.Instance;

            // Plug-in assemblies are searched for in the executable's folder and its plugins
            // subfolder; the loaders must be in place before Initialize runs below.
            AssemblyCache.AssemblyLoaders = new IAssemblyLoader[]
            {
                new LocalAssemblyLoader { Paths = new[] { folder, Path.Combine(folder, "plugins") }, AssemblyLocationMap = new AssemblyLocationMap() }
            };
            new AssemblyCacheConfigurator(AssemblyCache).Initialize();
            HelpManager = new HelpManager(AssemblyCache);
            CacheRefresher = new CacheRefresher(EventMediator) { Cache = InMemoryCache };

            var verification = new AuthenticationVerification
            {
                AuthenticationVerifiers = new IAuthenticationVerifier[] { new TokenServiceAuthenticationVerifier(), new AdminAuthenticationVerifier() }
            };
            var provider = new DialogBasedAuthenticationProvider
            {
                AuthenticationVerification = verification,
                HelpManager = HelpManager,
                PostProcessors = new System.Collections.Generic.List<IPostAuthenticationProcessor>()
            };
            AuthenticationManager = new AuthenticationManager(provider);

            Stages = StageDefinition.Load(folder);
            foreach (StageDefinition stage in Stages)
            {
                // Each lambda captures this per-iteration local, so every factory keeps its own
                // stage under any compiler's foreach capture rules.
                StageDefinition definition = stage;
                definition.AssemblyCache = AssemblyCache;
                // The key matches StageView.ID ("StageView." plus the stage name); the lambda
                // builds the view, and so loads the plug-in's types, only when it is invoked.
                Registry.RegisterSingleton("StageView." + definition.Name, () => new StageView(definition, EventMediator));
            }
            var objectStore = new DynamicObjectStore { ApplicationContext = Registry };
            ViewManager = new ViewManager(new ViewCache(objectStore));

            var registerTask = new RegisterWebServicesTask { ApplicationContext = Registry };
            // Decided once, here: when a user name is already present, a PleaseWaitAsync window is
            // the wait UI, otherwise the AuthenticationManager serves as it.
            bool bootstrap = AuthenticationContext.GetInstance().Username != null;
            StartupManager = new StartupManager(AuthenticationManager)
            {
                AuthenticationManager = AuthenticationManager,
                BootstrapAuthenticationManager = new BootstrapAuthenticationManager(),
                WaitUI = bootstrap ? (IWaitUI)new PleaseWaitAsync() : AuthenticationManager,
                PreAuthenticationStartupTasks = new IStartupTask[] { new PreRegisterWebServicesTask() },
                StartupTasks = new IStartupTask[] { registerTask },
                EventMediator = EventMediator
            };
        }

        /// <summary>
        /// Logs in (the login dialog, or the bootstrap login when AuthenticationContext holds a user)
        /// and runs the startup tasks; false when the login was abandoned.
        /// </summary>
        public bool Start()
        {
            try
            {
                // Checked again at call time; only the bootstrap case opens the wait UI before the
                // startup manager runs.
                if (AuthenticationContext.GetInstance().Username != null)
                    StartupManager.WaitUI.BeginWait();
                StartupManager.Execute();
                return true;
            }
            catch (ApplicationExitException)
            {
                // Only ApplicationExitException counts as an abandoned login; any other exception
                // leaves Start and passes through Run's finally.
                return false;
            }
        }

        public void Run()
        {
            MainWindow window = null;
            try
            {
                if (Start())
                {
                    window = new MainWindow(this);
                    // Blocks until the main window closes.
                    Application.Run(window);
                }
            }
            finally
            {
                // The AuthenticationManager's wait is ended here when no main window finished
                // loading: Start returned false or threw, or the window failed before it was
                // loaded.
                if (window == null || !window.Loaded)
                    AuthenticationManager.EndWait();
                Settings.Save();
            }
        }

        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Must come before any control is created, so the main window and the dialogs use the
            // visual styles.
            Application.EnableVisualStyles();
            new ClientApplication().Run();
        }
    }
}
