/*
 * Collects credentials through a modal connection panel shown on its own thread and turns them
 * into an AuthenticationToken. GetAuthentication starts that thread and polls until the panel's
 * ConnectClick handler marks the login as connected or the dialog thread ends. The handler builds
 * the token, points WebServiceManager at it, checks it with the optional
 * AuthenticationVerification and then runs the post-authentication processors. Any failure clears
 * the token and resets WebServiceManager to an empty Context. A successful token is cached, so
 * later calls return it until Reset clears it, and Dispose hides the panel and stops the thread.
 */
namespace Elvizo.IXNEDEX.Managers.Authentication
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Core;
    using Elvizo.IXNEDEX.Managers.Authentication.Forms;
    using Elvizo.IXNEDEX.Managers.Authentication.Verification;
    using Elvizo.IXNEDEX.Managers.Help;
    using Elvizo.IXNEDEX.WebServiceProxies;
    using log4net;

    public class DialogBasedAuthenticationProvider : IAuthenticationProvider, IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DialogBasedAuthenticationProvider));

        /// <summary>
        /// Set only by a successful ConnectClick; a non-null value makes GetAuthentication return
        /// at once without showing the panel.
        /// </summary>
        private AuthenticationToken authToken;
        private ConnectionPanel connectionPanel = new ConnectionPanel();
        private HelpManager helpManager;
        private AuthenticationVerification authVerification; // Composition object that does the verification for us.
        private List<IPostAuthenticationProcessor> postProcessors = new List<IPostAuthenticationProcessor>();
        /// <summary>
        /// Written on the dialog thread by the ConnectClick handler and polled by GetAuthentication
        /// on the caller's thread; it becomes true only when verification and post-processing both
        /// passed.
        /// </summary>
        private bool connected = false;
        private string productName;

        /// <summary>
        /// Thread that's used to display the connection panel.
        /// </summary>
        protected Thread showThread;

        /// <summary>
        /// Class constructor
        /// </summary>
        public DialogBasedAuthenticationProvider()
        {
            log.Debug("Constructed");

            connectionPanel.StartPosition = FormStartPosition.CenterScreen;

            this.ProductName = BootstrapContext.GetInstance().AppName;
            log.DebugFormat("dialog based auth provider prod name {0}", this.ProductName);
            if (this.ProductName == null || this.ProductName == string.Empty)
            {
                // if no product name is defined, use the application's product name
                connectionPanel.ProductLabel = Application.ProductName;
            }
            else
            {
                connectionPanel.ProductLabel = this.ProductName;
            }

            // Every connect attempt in the panel is routed to OnConnectionPanelConnectClick, which
            // performs the actual login.
            connectionPanel.ConnectClick += new ConnectionPanel.ConnectClickEventHandler(OnConnectionPanelConnectClick);
        }

        /// <summary>
        /// Call post authenication processing of the processors (dependency injection) that are used by the provider
        /// </summary>
        public List<string> PostProcessAuthentication(AuthenticationToken authToken, string application)
        {
            List<string> results = new List<string>();
            // Messages are gathered in processor order; an empty result means no processor
            // objected, which OnConnectionPanelConnectClick treats as success.
            foreach (IPostAuthenticationProcessor postProcessor in this.PostProcessors)
            {
                results.AddRange(postProcessor.Process(authToken, application));
            }
            return results;
        }

        /// <summary>
        /// Returns a list of post authentication processors. <see cref="Elvizo.IXNEDEX.Managers.Authentication.IPostAuthenticationProcessor"/>.
        /// </summary>
        public List<IPostAuthenticationProcessor> PostProcessors
        {
            get { return this.postProcessors; }
            set { this.postProcessors = value; }
        }

        public AuthenticationVerification AuthenticationVerification
        {
            get { return authVerification; }
            set { authVerification = value; }
        }

        public HelpManager HelpManager
        {
            get { return helpManager; }
            set { helpManager = value; }
        }

        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }

        /// <summary>
        /// Get the auth token from the account dialog.
        /// </summary>
        /// <returns>The AuthenticationToken that's returned</returns>
        public AuthenticationToken GetAuthentication()
        {
            // A cached token from an earlier successful login skips the dialog entirely.
            if (authToken == null)
            {
                // Spawn showThread with connection panel in it.
                showThread = new Thread(new ThreadStart(this.ThreadMethod));
                showThread.Start();

                // wait until connection established or user says "ok"
                while (!connected && showThread.IsAlive)
                {
                    Thread.Sleep(250);
                }
            }

            return authToken;
        }

        /// <summary>
        ///  Resets the form to prompt again.
        /// </summary>
        public void Reset()
        {
            // Clearing both the token and the flag makes the next GetAuthentication show the panel
            // again instead of returning the cached token.
            connectionPanel.LoginAppearance();
            authToken = null;
            connected = false;
        }

        /// <summary>
        /// Called by showThread to display connection panel.
        /// </summary>
        private void ThreadMethod()
        {
            try
            {
                // ShowDialog runs its own message loop on this thread, so the panel's controls
                // belong to showThread rather than to the caller.
                connectionPanel.ShowDialog(null);
            }
            finally
            {
                connectionPanel.Close();
            }
        }

        #region Implementation of IDisposable
        public void Dispose()
        {
            // Dispose of the ConnectionPanel
            if (showThread != null)
            {
                // The panel's controls must be touched on the thread that owns them, so from any
                // other thread the hide is marshalled through Invoke.
                if (connectionPanel.InvokeRequired == true)
                {
                    connectionPanel.Invoke(new System.Action(() => { connectionPanel.Visible = false; }));
                }
                else
                {
                    this.connectionPanel.Visible = false;
                }

                // After aborting, waits at most 250 ms for the thread to finish before dropping
                // the reference.
                this.showThread.Abort();
                if (showThread.IsAlive)
                {
                    showThread.Join(250);
                }
                showThread = null;
                log.Debug("Thread ended");
            }
        }
        #endregion

        #region Event handlers
        private void OnConnectionPanelConnectClick(object sender, ConnectionEventArgs e)
        {
            authToken = new AuthenticationToken(connectionPanel.UserName, connectionPanel.Password, connectionPanel.Server,
                connectionPanel.Port, connectionPanel.SecureConnection);
            log.Debug("Authentication token constructed");
            // The shared WebServiceManager takes the new token's connection context before
            // verification; if the login fails it is reset at the end of this method.
            WebServiceManager.Instance.Initialize( authToken.GetConnectionContext());
            log.Debug("WebServiceManager initialized");

            bool rv = this.VerifyAuthentication(authToken);

            List<string> postAuthenticationResults = new List<string>();
            if (rv)
            {
                // Post-processors run only after verification passes, and they receive the
                // bootstrap application id.
                postAuthenticationResults = PostProcessAuthentication(authToken, BootstrapContext.GetInstance().AppId);
            }

            // The login counts only when verification passed and no processor returned a message.
            // For example, if verification passes and two processors return one message and none,
            // the count is 1, so that message is shown after StartupErrorString with a line break
            // and the login is rejected.
            if (postAuthenticationResults.Count == 0)
            {
                connected = rv;
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(Properties.Resources.StartupErrorString);

                foreach (string results in postAuthenticationResults)
                {
                    sb.Append(string.Format("{0}\r\n", results));
                }

                MessageBox.Show(sb.ToString());

                rv = false;
                connected = false;
            }

            // Reports failure back to the panel; rv is false after either a failed verification or
            // any post-processing message.
            e.Cancel = !rv;

            if (!rv)
            { // we can't login, wipe out the initialization
                this.authToken = null;
                // An empty Context replaces the one built from the rejected token.
                WebServiceManager.Instance.Initialize(new Context());
            }
        }

        private bool VerifyAuthentication(AuthenticationToken authenticationToken)
        {
            // With no AuthenticationVerification configured, every token passes this step.
            bool authenticated = true;

            if (this.authVerification != null)
            {
                // The verifier is handed the token just before Verify, because the same instance
                // is reused across attempts.
                this.authVerification.AuthenticationToken = authenticationToken;
                authenticated = this.authVerification.Verify();
                log.DebugFormat("{0}", authVerification);
                if (!authenticated)
                {
                    MessageBox.Show(DisplayAuthenticationResults(), Properties.Resources.AuthenticationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return authenticated;
        }

        private string DisplayAuthenticationResults()
        {
            StringBuilder builder = new StringBuilder();
            foreach (VerifyResult result in this.authVerification.Results)
            {
                // Each VerifyResult is formatted through its ToString, giving one message per
                // line.
                builder.AppendFormat("{0}\n", result);
            }
            return builder.ToString();
        }

        #endregion
    }
}
