/*
 * Drives the session-expired dialog. ShowDialog shows it modally, LoginClick tries to renew the
 * session with the typed password, and closing the form without a renewal exits the application.
 * SessionRenewed reports the outcome to the caller once ShowDialog returns.
 */
using System;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Core;
using Elvizo.IXNEDEX.Managers.Authentication.Forms;
using Elvizo.IXNEDEX.Managers.Authentication.Verification;
using Elvizo.IXNEDEX.Managers.Properties;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.WebServiceProxies;

namespace Elvizo.IXNEDEX.Managers.Authentication
{
    internal class SessionExpiredPresenter
    {
        /// <summary>
        /// Created once in the constructor and reused by every ShowDialog call.
        /// </summary>
        private SessionExpiredForm sessionExpiredForm;

        internal SessionExpiredPresenter()
        {
            InitSessionExpiredForm();
        }

        internal bool SessionRenewed { get; private set; }

        internal void ShowDialog()
        {
            // Reset before each showing so a renewal from an earlier prompt does not count.
            SessionRenewed = false;
            sessionExpiredForm.ShowDialog();
        }

        private void InitSessionExpiredForm()
        {
            sessionExpiredForm = new SessionExpiredForm();
            sessionExpiredForm.LoginClick += this.LoginClick;
            sessionExpiredForm.ExitClick += (o, e)=> sessionExpiredForm.Close();
            sessionExpiredForm.FormClosed += FormClosed;
        }

        private void LoginClick(object sender, EventArgs e)
        {
            var verifier = new TokenServiceAuthenticationVerifier();
            // The new token keeps the current user name, host, port and security setting and swaps
            // in only the typed password.
            var authenticationToken = new AuthenticationToken(WebServiceManager.Instance.UserName, sessionExpiredForm.Password, WebServiceManager.Instance.Host, WebServiceManager.Instance.Port, WebServiceManager.Instance.SecureConnection);
            verifier.AuthenticationToken = authenticationToken;
            // The context is installed before Verify, which installs it again after filling in
            // Token and Cookie.
            WebServiceManager.Instance.Initialize(authenticationToken.GetConnectionContext());
            
            SessionRenewed = verifier.Verify();
            if (SessionRenewed)
                sessionExpiredForm.Close();
            else
                MessageBox.Show(Resources.InvalidPasswordErrMsg, Resources.AuthenticationCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close without a successful renewal, including the exit button, shuts the
            // application down.
            if (!SessionRenewed)
                Application.Exit();
        }
    }
}
