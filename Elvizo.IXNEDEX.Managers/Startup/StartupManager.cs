using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.CM;
using Elvizo.IXNEDEX.Managers.Authentication;
using Elvizo.IXNEDEX.Managers.Startup.Tasks;
using Elvizo.IXNEDEX.Managers.Startup.UI;
using log4net;
using System;
using System.Threading;
using VisageResources = Elvizo.IXNEDEX.Managers.Properties.Resources;

namespace Elvizo.IXNEDEX.Managers.Startup
{
	/// <summary>
	/// Handles startup tasks and post-authentication setup.
	/// </summary>
	public class StartupManager
	{
		#region private log
		private static readonly ILog log = LogManager.GetLogger(typeof(StartupManager));
		#endregion

		#region constant vars
		private static readonly string STANDALONE_MODE = "STANDALONE";
		private static readonly string BOOTSTRAP_MODE = "BOOTSTRAP";
		#endregion

		#region private data
		private EventHelper eventHelper;
		private IWaitUI waitUI;
		private IAuthenticationManager authenticationManager;
		/// <summary>
		/// Used only when AuthenticationContext holds a username, and only if it is a
		/// BootstrapAuthenticationManager.
		/// </summary>
		private IAuthenticationManager bootstrapAuthenticationManager;
		private Thread preAuthorizationThread;
		#endregion

		#region public properties

		public IStartupTask[] StartupTasks { get; set; }

		public IStartupTask[] PreAuthenticationStartupTasks { get; set; }

		/// <summary>
		/// Show a quick wait while startup tasks are being processed.
		/// </summary>
		public IWaitUI WaitUI
		{
			get { return waitUI; }
			set { waitUI = value; }
		}

		/// <summary>
		/// Event mediator for handling events agnostically (no knowledge of the other controller type)
		/// </summary>
		public IEventMediator EventMediator
		{
			// Forwards to the EventHelper built in the constructor, which holds the
			// MainFormLoadEvent subscription.
			get { return eventHelper.EventMediator; }
			set { eventHelper.EventMediator = value; }
		}

		/// <summary>
		/// Manages authentication in standalone mode.
		/// </summary>
		public IAuthenticationManager AuthenticationManager
		{
			get { return authenticationManager; }
			set { authenticationManager = value; }
		}

		/// <summary>
		/// Manages authentication with the IXNEDEX Bootstrap server.
		/// </summary>
		public Managers.Authentication.IAuthenticationManager BootstrapAuthenticationManager
		{
			get { return bootstrapAuthenticationManager; }
			set { bootstrapAuthenticationManager = value; }
		}

		#endregion

		#region constructor
		/// <summary>
		/// Constructor.
		/// <remarks>For maximum flexibility private methods were written using internal data/properties so an IAuthenticationManager member 
		/// field was also used - public property names to the private data being maniuplated.</remarks>
		/// </summary>
		/// <param name="manager"></param>
		/// <exception cref="ArgumentNullException"></exception>
		public StartupManager(Managers.Authentication.IAuthenticationManager manager)
		{
			if (manager == null)
				throw new ArgumentNullException("manager");

			authenticationManager = manager;
			// Runs in the constructor so that EventMediator can be set afterwards without a null
			// helper.
			InitializeEventSubscriptions();

			log.Debug("Constructed");
		}
		#endregion

		#region private methods

		/// <summary>
		/// Subscribe to events in the ApplicationShell event system - using the EventHelper to simplify subscription process.
		/// </summary>
		private void InitializeEventSubscriptions()
		{
			IEventSubscription[] eventSubs = new IEventSubscription[]
			{
				new EventSubscription(typeof(MainFormLoadEvent),
					new EventFiredHandler(OnMainFormLoadEvent))
			};

			eventHelper = new EventHelper(eventSubs);
		}

		/// <summary>
		/// Serially execute pre-authorization tasks and startup tasks.
		/// </summary>
		public void Execute()
		{
			// Pre-authentication tasks start on a background thread first, so they overlap with
			// authentication.
			StartPreAuthorizationTasks();

			string mode = null;
			// A username in AuthenticationContext selects the bootstrap server path; otherwise the
			// local manager authenticates.
			if( AuthenticationContext.GetInstance().Username != null)
				mode = BOOTSTRAP_MODE;
			else
				mode = STANDALONE_MODE;
			bool doneAuth = false;

			if( mode == BOOTSTRAP_MODE)
			{
				Managers.BootstrapAuthenticationManager m =
					bootstrapAuthenticationManager as Managers.BootstrapAuthenticationManager;
				// Any other manager type leaves doneAuth false, so startup ends with an
				// ApplicationExitException.
				if (m != null)
				{
					m.Username = AuthenticationContext.GetInstance().Username;
					m.Password = AuthenticationContext.GetInstance().Password;
					m.Cookie = AuthenticationContext.GetInstance().Cookie;
					m.Token = AuthenticationContext.GetInstance().Token;
					m.Host = AuthenticationContext.GetInstance().Host;
					m.Port = AuthenticationContext.GetInstance().Port;
					m.SecureConnection = AuthenticationContext.GetInstance().SecureConnection;
					m.Authenticate();

					doneAuth = m.Authenticated;
				}
			}
			else
				if( mode == STANDALONE_MODE)
				{
					authenticationManager.Authenticate();
					doneAuth = authenticationManager.Authenticated;
				}
				/* No top ifs, just use the object. Should hit here if unknown */
				else if (authenticationManager != null) 
				{
					authenticationManager.Authenticate();
					doneAuth = authenticationManager.Authenticated;
				}

			if (doneAuth)
			{
				if (StartupTasks != null)
				{
					// Startup tasks wait up to 30 seconds for the pre-authentication tasks; after
					// that both run side by side.
					WaitForPreAuthorizationTasks();

					// Serially execute all the registered startup tasks.
					log.Debug("Running startup tasks...");
					foreach (IStartupTask startupTask in StartupTasks)
					{
						// A failing task is logged and skipped, unless its message looks like a
						// database connectivity failure, which ends the application.
						try
						{
							startupTask.Execute();
							// The wait UI ticks only after a task succeeds.
							Tick();
						}
						catch (Exception e)
						{
							log.Error(string.Format("Exception while executing task {0}: {1}", startupTask.TaskName, e));
							if (IsDatabaseConnectivityException(e))
							{
								MessageBox.ShowError(string.Format(VisageResources.DatabaseConnectivityErrorMsg, e.Message));
								// The wait dialog is closed before throwing so it does not outlive
								// the error message.
								EndWait();
								throw new ApplicationExitException(e.Message);
							}
						}
					}
				}
			}
			else
			{
				log.Debug("Can't run startup tasks without being authenticated");
				EndWait();
				throw new ApplicationExitException(VisageResources.StartupAuthenticateErrMsg);
			}
		}

		private bool IsDatabaseConnectivityException(Exception e)
		{
			// Case-sensitive substring match on the message. For example "db" also matches
			// "feedback", and "connect" matches "disconnected".
			return e.Message.Contains("repository") ||
			       e.Message.Contains("database") ||
			       e.Message.Contains("db") ||
			       e.Message.Contains("connect");
		}

		private void StartPreAuthorizationTasks()
		{
			if (PreAuthenticationStartupTasks != null)
			{
				preAuthorizationThread = new Thread(new ThreadStart(ExecutePreAuthorizationTasks));
				// A background thread never keeps the process alive at exit, however long the
				// tasks take.
				preAuthorizationThread.IsBackground = true;
				preAuthorizationThread.Start();
			}
		}

		private void WaitForPreAuthorizationTasks()
		{
			if (preAuthorizationThread != null && preAuthorizationThread.IsAlive)
			{
				const int milliSecondWaitTime = 30000; // 30 seconds
				// On timeout Join returns without stopping the thread. The reference is dropped
				// either way.
				preAuthorizationThread.Join(milliSecondWaitTime);
				preAuthorizationThread = null;
			}
		}

		/// <summary>
		/// Execute Pre-Authorizaton Tasks, Authentication required tasks that can run in parallel with authentication.
		/// The .Execute method is executed in a new thread, so IsBackground must be set to true since we don't know
		/// how long it will take to execute the tasks.
		/// </summary>
		private void ExecutePreAuthorizationTasks()
		{
			if (PreAuthenticationStartupTasks != null)
			{
				log.Debug("Running pre-authorization startup tasks...");
				// Serially execute all the registered startup tasks.

				foreach (IStartupTask startupTask in PreAuthenticationStartupTasks)
				{
					try
					{
						// Each failure is logged and the loop continues. Exceptions never reach
						// the startup thread.
						startupTask.Execute();
						log.DebugFormat( "Executed task {0}", startupTask.TaskName );
					}
					catch (Exception e)
					{
						log.Error(string.Format("Exception while executing pre-authorization task {0}: {1}", startupTask.TaskName, e));
					}
				}
			}
		}

		private void Tick()
		{
			if (waitUI != null)
				waitUI.Tick();
		}

		#region event handling methods

		/// <summary>
		/// The wait dialog stays open until the main form has loaded.
		/// </summary>
		private void OnMainFormLoadEvent(IApplicationEvent applicationEvent)
		{
			EndWait();
		}

		private void EndWait()
		{
			// Safe to call when no wait UI is set; it is also called on the error exits.
			if (waitUI != null)
				waitUI.EndWait();
		}
		#endregion

		#endregion
	}
}
