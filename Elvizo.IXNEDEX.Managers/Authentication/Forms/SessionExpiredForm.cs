/*
 * Dialog that asks only for a password and relays the login and exit buttons as LoginClick and
 * ExitClick events, leaving the actual checking to whoever subscribes.
 */
using System;
using System.Windows.Forms;
using log4net;
using Elvizo.IXNEDEX.Managers.Properties;
using Elvizo.IXNEDEX.Utilities;

namespace Elvizo.IXNEDEX.Managers.Authentication.Forms
{
    [System.ComponentModel.DefaultEvent("ConnectClick")]
    public partial class SessionExpiredForm : Form
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SessionExpiredForm));

        /// <summary>
        /// Constructs the form.
        /// </summary>
        public SessionExpiredForm()
        {
            InitializeComponent();
            Icon = ImageManager.GetAppIcon();
        }

        /// <summary>
        /// Fires when the connect button is clicked.
        /// </summary>
        public event EventHandler LoginClick;

        /// <summary>
        /// Fires when the exit button is clicked.
        /// </summary>
        public event EventHandler ExitClick;

        /// <summary>
        /// Read-only view of the typed text; the presenter reads it inside its LoginClick handler.
        /// </summary>
        public string Password
        {
            get { return passwordEditor.Text; }
        }
        #region Event handlers

        /// <summary>
        /// Called when the connect button has been clicked.
        /// </summary>
        /// <param name="sender">Sender of this event.</param>
        /// <param name="e">Arguments for the event.</param>
        protected void LoginButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Controls stay disabled while LoginClick handlers run. The finally block
                // re-enables them and selects the whole password even if a handler throws, so the
                // user can retype at once.
                EnableControls(false);
                if (LoginClick != null)
                {
                    LoginClick(this, e);
                }
            }
            finally
            {
                EnableControls(true);
                passwordEditor.Select();
                passwordEditor.SelectAll();
            }
        }

        /// <summary>
        /// The designer also gives the exit button DialogResult.Cancel, so a modal form closes from
        /// that setting as well as from any ExitClick handler.
        /// </summary>
        private void ExitButtonClick(object sender, EventArgs e)
        {
            if (ExitClick != null)
            {
                ExitClick(this, e);
            }
        }
        #endregion

        private void SessionExpiredFormLoad(object sender, EventArgs e)
        {
            passwordEditor.Select();
        }

        private void EnableControls(bool enable)
        {
            passwordEditor.Enabled = enable;
            loginButton.Enabled = enable;
            exitButton.Enabled = enable;
        }

        /// <summary>
        /// Clearing the password on close keeps a reused instance from showing the previous entry
        /// the next time it is displayed.
        /// </summary>
        private void SessionExpiredFormClosed(object sender, FormClosedEventArgs e)
        {
            passwordEditor.Text = string.Empty;
        }
    }
}
