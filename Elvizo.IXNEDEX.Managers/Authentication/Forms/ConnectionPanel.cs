/*
 * Login form that collects server, port, user name, password and a secure-connection flag,
 * remembers them per server in Settings, and reports a connect request through the ConnectClick
 * event. Load restores the server list and the last-used server, and choosing a server reloads its
 * saved port, user name and flag and clears the password. Connect validates the port, saves the
 * settings, then raises ConnectClick. Its handlers set Cancel to return the form to its login
 * state, or leave it in a disabled loading state. WM_USER and WM_USER + 1 window messages exit the
 * application or restore the login state.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;

using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.Utilities;

using Elvizo;
using Elvizo.IXNEDEX.Managers.Authentication.Exceptions;
using Elvizo.IXNEDEX.Managers.Authentication.Forms;

namespace Elvizo.IXNEDEX.Managers.Authentication.Forms
{
	// Connection Panel
	/// <summary>
	/// ConnectionPanel represents a visual form to be used for connection to a server.
	/// </summary>
	[DefaultEvent("ConnectClick")]
    [HelpTopic("Connecting_to_a_Server.html")]
	public class ConnectionPanel : System.Windows.Forms.Form
	{
        #region Private member variables

        // setting names
        const string CONNECTION_SERVERS = "Connection.Servers";
        /// <summary>
        /// Setting keys; per-server values are stored under CONNECTION + "." + server + "." +
        /// suffix, so server "myhost" with PORT gives "Connection.myhost.Port".
        /// </summary>
        const string CONNECTION_PANEL_EXPANDED = "ConnectionPanelExpanded";
        const string CONNECTION = "Connection";
        const string PORT = "Port";
        const string LOCALHOST = "localhost";
        const string DEFAULT_PORT = "8080";
        const string USER_NAME = "UserName";
        const string SECURE_CONNECTION = "SecureConnection";
        const string RECENTLY_USED_SERVER = "RecentlyUsedServer";

		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Label productLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Known server names in saved order; null until loaded from Settings or first created on
		/// save, and added to in step with serverComboBox.Items.
		/// </summary>
		private System.Collections.ArrayList servers;

        /// <summary>
        /// Win32 base value for private window messages; WndProc treats it as an exit request and
        /// WM_USER + 1 as an authentication error.
        /// </summary>
        const int WM_USER = 0x0400;
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ConnectionPanel));
        private static readonly Object ConnectClickEvent = new Object();
        private static readonly Object HelpClickEvent = new Object();
        private System.Windows.Forms.Label brandLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.CheckBox secureConnectionCheckBox;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.ComboBox serverComboBox;
        private System.Windows.Forms.TextBox userNameText;
        private System.Windows.Forms.TextBox passwordEditor;
        private System.Windows.Forms.TextBox portText;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.PictureBox spinPictureBox;
        private System.Windows.Forms.Panel logoPanel;
        /// <summary>
        /// Server text from the last full TextChanged pass, compared after trimming so that
        /// whitespace-only edits do not reload settings or clear the password.
        /// </summary>
        private String previousServerValue;
        #endregion Private member variables

        /// <summary>
        /// Default constructor for ConnectionPanel.
        /// </summary>
		public ConnectionPanel()
		{
			// Controls must exist before LoginAppearance touches the spinner, button and fields.
			InitializeComponent();
			this.Icon = ImageManager.GetAppIcon();
            LoginAppearance();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Public Properties

        /// <summary>
        /// Displays product text inside the ConnectionPanel
        /// </summary>
        [Browsable(true),Localizable(true)]
        public string ProductLabel
        {
            get { return productLabel.Text; }
            set { productLabel.Text = value; }
        }

        [Browsable(true),Localizable(true)]
        public System.Drawing.Font ProductLabelFont
        {
            get { return productLabel.Font; }
            set { productLabel.Font = value; }
        }

        /// <summary>
        /// Holds the user name entered by the user.
        /// </summary>
        [Browsable(true)]
        public string UserName
        {
            get { return userNameText.Text; }
            set { userNameText.Text = value; }
        }

        /// <summary>
        /// Holds the password entered by the user.
        /// </summary>
        [Browsable(true)]
        public string Password
        {
            get { return passwordEditor.Text; }
            set { passwordEditor.Text = value; }
        }

        /// <summary>
        /// Holds the server entered by the user.
        /// </summary>
        [Browsable(true)]
        public string Server
        {
            // Reading returns the normalized name from GenerateServerName, not the raw text, so
            // setting "LocalHost " and reading back yields the machine's host name.
            get { return GenerateServerName(); }
            set { serverComboBox.Text = value; }
        }

        /// <summary>
        /// Holds the port entered by the user.
        /// </summary>
        [Browsable(true)]
        public string Port
        {
            // returns the default Port ("8080") if none is entered
            get { return string.Empty == this.portText.Text ? DEFAULT_PORT : this.portText.Text; }
            set { this.portText.Text = value; }
        }

        [Browsable(true)]
        public bool SecureConnection
        {
            get { return this.secureConnectionCheckBox.Checked; }
            set { this.secureConnectionCheckBox.Checked = value; }
        }

        /// <summary>
        /// Filled from the ConnectionPanelExpanded setting during Load; nothing in this form writes
        /// it back.
        /// </summary>
        [Browsable(true), DefaultValue(false)]
        public bool Expanded { get; set; }

        [Browsable(true),Localizable(true)]
        public string UserNameLabel
        {
            get { return userNameLabel.Text; }
            set { userNameLabel.Text = value; }
        }

        [Browsable(true),Localizable(true)]
        public string PasswordLabel
        {
            get { return passwordLabel.Text; }
            set { passwordLabel.Text = value; }
        }

        [Browsable(true),Localizable(true)]
        public string ServerLabel
        {
            get { return serverLabel.Text; }
            set { serverLabel.Text = value; }
        }

		[Browsable(true),Localizable(true)]
		public string PortLabel
		{
			get		{	return portLabel.Text; }
			set		{	this.portLabel.Text = value;	}
		}

        /// <summary>
        /// Save connection settings for Port and the server.
        /// </summary>
        public void SaveConnectionSettings()
        {
            // Server is read first; if it has to expand an empty or localhost entry and the host
            // lookup fails, the SocketException escapes before anything is saved.
            string server = Server;
            // Raw box text, so an empty port is saved as empty rather than as the 8080 the Port
            // property would report.
            string port = portText.Text;
            string username = UserName;

            // add server to the previous list
            if (servers == null)
            {
                servers = new ArrayList();
            }
            // ArrayList.Contains is case-sensitive, but Server is lowercased unless it came from
            // the host lookup, so "MyHost" and "myhost" share one entry; the list setting is
            // rewritten only when a name is new.
            if (!servers.Contains(server))
            {
                servers.Add(server);
                serverComboBox.Items.Add(server);
                Settings.SaveSetting(CONNECTION_SERVERS, ToCommaSeparatedValue(servers));
            }

            // save port for the server
            string keyPrefix = CONNECTION + "." + server + ".";

            // save in settings
            Settings.SaveSetting(RECENTLY_USED_SERVER, server);
            Settings.SaveSetting(keyPrefix + ConnectionPanel.PORT, port);
            Settings.SaveSetting(keyPrefix + USER_NAME, username);
            // Per-server values go under the server-specific prefix so that
            // serverComboBox_TextChanged can restore them when that server is chosen again.
            Settings.SaveSetting(keyPrefix + SECURE_CONNECTION, SecureConnection);
        }
        #endregion Public Properties


        #region Core ConnectionPanel operations
        #region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionPanel));
            this.productLabel = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.userNameText = new System.Windows.Forms.TextBox();
            this.portText = new System.Windows.Forms.TextBox();
            this.brandLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.logoPanel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.serverLabel = new System.Windows.Forms.Label();
            this.secureConnectionCheckBox = new System.Windows.Forms.CheckBox();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.portLabel = new System.Windows.Forms.Label();
            this.serverComboBox = new System.Windows.Forms.ComboBox();
            this.passwordEditor = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.connectButton = new System.Windows.Forms.Button();
            this.spinPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // productLabel
            // 
            resources.ApplyResources(this.productLabel, "productLabel");
            this.productLabel.BackColor = System.Drawing.Color.Transparent;
            this.productLabel.ForeColor = System.Drawing.Color.Black;
            this.productLabel.Name = "productLabel";
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // userNameText
            // 
            resources.ApplyResources(this.userNameText, "userNameText");
            this.userNameText.BackColor = System.Drawing.Color.White;
            this.errorProvider.SetIconPadding(this.userNameText, ((int)(resources.GetObject("userNameText.IconPadding"))));
            this.userNameText.Name = "userNameText";
            // 
            // portText
            // 
            resources.ApplyResources(this.portText, "portText");
            this.portText.BackColor = System.Drawing.Color.White;
            this.errorProvider.SetIconPadding(this.portText, ((int)(resources.GetObject("portText.IconPadding"))));
            this.portText.Name = "portText";
            // 
            // brandLabel
            // 
            resources.ApplyResources(this.brandLabel, "brandLabel");
            this.brandLabel.BackColor = System.Drawing.Color.Transparent;
            this.brandLabel.ForeColor = System.Drawing.Color.Black;
            this.brandLabel.Name = "brandLabel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.productLabel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.brandLabel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.logoPanel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // logoPanel
            // 
            resources.ApplyResources(this.logoPanel, "logoPanel");
            this.logoPanel.Name = "logoPanel";
            this.tableLayoutPanel1.SetRowSpan(this.logoPanel, 2);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.BackgroundImage = global::Elvizo.IXNEDEX.Managers.Properties.Resources.background;
            this.tableLayoutPanel3.Controls.Add(this.serverLabel, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.secureConnectionCheckBox, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.userNameLabel, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.passwordLabel, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.portLabel, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.serverComboBox, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.userNameText, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.passwordEditor, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.portText, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 1, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // serverLabel
            // 
            resources.ApplyResources(this.serverLabel, "serverLabel");
            this.serverLabel.BackColor = System.Drawing.Color.Transparent;
            this.serverLabel.ForeColor = System.Drawing.Color.White;
            this.serverLabel.Name = "serverLabel";
            // 
            // secureConnectionCheckBox
            // 
            resources.ApplyResources(this.secureConnectionCheckBox, "secureConnectionCheckBox");
            this.secureConnectionCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.SetColumnSpan(this.secureConnectionCheckBox, 2);
            this.secureConnectionCheckBox.ForeColor = System.Drawing.Color.White;
            this.secureConnectionCheckBox.Name = "secureConnectionCheckBox";
            this.secureConnectionCheckBox.UseVisualStyleBackColor = false;
            this.secureConnectionCheckBox.Click += new System.EventHandler(this.secureConnectionCheckBox_Click);
            // 
            // userNameLabel
            // 
            resources.ApplyResources(this.userNameLabel, "userNameLabel");
            this.userNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.userNameLabel.ForeColor = System.Drawing.Color.White;
            this.userNameLabel.Name = "userNameLabel";
            // 
            // passwordLabel
            // 
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.BackColor = System.Drawing.Color.Transparent;
            this.passwordLabel.ForeColor = System.Drawing.Color.White;
            this.passwordLabel.Name = "passwordLabel";
            // 
            // portLabel
            // 
            resources.ApplyResources(this.portLabel, "portLabel");
            this.portLabel.BackColor = System.Drawing.Color.Transparent;
            this.portLabel.ForeColor = System.Drawing.Color.White;
            this.portLabel.Name = "portLabel";
            // 
            // serverComboBox
            // 
            resources.ApplyResources(this.serverComboBox, "serverComboBox");
            this.serverComboBox.BackColor = System.Drawing.Color.White;
            this.serverComboBox.Name = "serverComboBox";
            this.serverComboBox.TextChanged += new System.EventHandler(this.serverComboBox_TextChanged);
            // 
            // passwordEditor
            // 
            resources.ApplyResources(this.passwordEditor, "passwordEditor");
            this.passwordEditor.BackColor = System.Drawing.Color.White;
            this.passwordEditor.Name = "passwordEditor";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel4, 2);
            this.tableLayoutPanel4.Controls.Add(this.connectButton, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.spinPictureBox, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // connectButton
            // 
            resources.ApplyResources(this.connectButton, "connectButton");
            this.connectButton.BackColor = System.Drawing.SystemColors.Control;
            this.connectButton.Name = "connectButton";
            this.connectButton.UseVisualStyleBackColor = false;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // spinPictureBox
            // 
            resources.ApplyResources(this.spinPictureBox, "spinPictureBox");
            this.spinPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.spinPictureBox.Image = global::Elvizo.IXNEDEX.Managers.Properties.Resources.spinner;
            this.spinPictureBox.Name = "spinPictureBox";
            this.spinPictureBox.TabStop = false;
            // 
            // ConnectionPanel
            // 
            this.AcceptButton = this.connectButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionPanel";
            this.Load += new System.EventHandler(this.ConnectionPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion InitializeComponent

        #region Event Handling

        public delegate void ConnectClickEventHandler(object sender, ConnectionEventArgs e);

        /// <summary>
        /// Add event handler for ConnectClick.
        /// </summary>
        [Category("Action")]
        public event ConnectClickEventHandler ConnectClick
        {
            // Stored in the inherited Events list rather than a delegate field; OnConnectClick
            // reads it back with the same static key.
            add { Events.AddHandler(ConnectClickEvent, value); }
            remove { Events.RemoveHandler(ConnectClickEvent, value); }
        }

        /// <summary>
        /// Add event handler for HelpClick.
        /// </summary>
        public event EventHandler HelpClick
        {
            add
            {
                Events.AddHandler(HelpClickEvent, value);
                // Each subscription also hooks the form's HelpRequested, so a help request on the
                // form, such as F1, reaches HelpClick handlers through
                // ConnectionPanel_HelpRequested.
                this.HelpRequested += ConnectionPanel_HelpRequested;
            }
            remove
            {
                Events.RemoveHandler(HelpClickEvent, value);
                this.HelpRequested -= ConnectionPanel_HelpRequested;
            }
        }

        private void ConnectionPanel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            OnHelpClick(new EventArgs());
        }

        /// <summary>
        /// Raises the ConnectClick event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnConnectClick(ConnectionEventArgs e)
        {
            // The combined delegate is read by key; with no subscribers nothing happens and the
            // appearance stays unchanged.
            ConnectClickEventHandler handler = (ConnectClickEventHandler)Events[ConnectClickEvent];
            if (handler != null)
            {
                // The Connect button is disabled while handlers run; afterwards e.Cancel picks the
                // login appearance or the loading appearance.
                this.AuthenticatingAppearance();
                handler(this, e);
                if (e.Cancel)
                {
                    // Authentication was cancelled
                    this.LoginAppearance();//login button visible etc
                }
                else
                {
                    this.LoadingAppearance();//spinner is visible
                }
            }
        }

        /// <summary>
        /// Raises the HelpClick event.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnHelpClick(EventArgs e)
        {
            EventHandler handler = (EventHandler)Events[HelpClickEvent];
            if (handler != null)
                handler(this, e);
        }
        #endregion Event Handling

        #region Validate
        /// <summary>
        /// Trims the server, port and user name in place, then checks the port. An empty port is
        /// allowed, because Port falls back to 8080; otherwise it must parse as an integer from 1
        /// to 65535, so "443" passes while "0", "70000" and "abc" fail. The error provider shows or
        /// clears the port message to match.
        /// </summary>
        private bool Validate()
        {
            #region Validate ConnectionPanel
            // Writing trimmed text into serverComboBox can raise TextChanged; that handler
            // compares trimmed values with previousServerValue and returns early, so trimming
            // alone does not clear the password.
            bool isValid = true;

            // trim the server, port, and username
            serverComboBox.Text = serverComboBox.Text.Trim();
            portText.Text = portText.Text.Trim();
            userNameText.Text = userNameText.Text.Trim();

            if (portText.TextLength > 0)
            {
                string port = portText.Text;
                try
                {
                    int p = Convert.ToInt32(port);
                    isValid = ((p >= 1) && (p <= 65535));
                }
                catch (Exception)
                {
                    isValid = false;
                }

                // Display Error..
                if (!isValid)
                {
                    errorProvider.SetError(this.portText, Properties.Resources.PortNumberInvalidMsg);
                }
                else
                {
                    errorProvider.SetError(portText, "");
                }
            }
            else
            {
                errorProvider.SetError(portText, "");
            }
            #endregion Validate ConnectionPanel Stuff

            return isValid;
        }
        #endregion
        #endregion Core ConnectionPanel operations

        #region Connection Panel Event Handlers
        /// <summary>
        /// Nothing is saved or raised unless Validate passes; settings are written before
        /// ConnectClick, so they persist even if handlers cancel.
        /// </summary>
        protected void connectButton_Click(object sender, System.EventArgs e)
        {
            if (Validate())
            {
                // store the server, port in settings file
                SaveConnectionSettings();

                // raise the ConnectClick event
                ConnectionEventArgs connectEvent = new ConnectionEventArgs();
                OnConnectClick(connectEvent);
            }
        }

        private void ConnectionPanel_Load(object sender, EventArgs e)
        {
            // A null setting value leaves servers null; SaveConnectionSettings creates the list on
            // first save.
            servers = this.FromCommaSeparatedValue(Settings.LoadSetting(CONNECTION_SERVERS));
            if (servers != null)
            {
                foreach (string server in servers)
                {
                    serverComboBox.Items.Add(server);
                }
            }

            string server1 = Settings.LoadSetting(RECENTLY_USED_SERVER);
            // When this changes the combo text, serverComboBox_TextChanged runs and fills the
            // port, user name and secure flag for that server before focus is chosen below.
            Server = server1;
            Expanded = Settings.LoadBoolSetting(CONNECTION_PANEL_EXPANDED);

            // Focus goes to the server box if it is empty, else to the user name if that is empty,
            // else to the password.
            if (serverComboBox.Text == string.Empty)
            {
                serverComboBox.Select();
            }
            else if (userNameText.Text == string.Empty)
            {
                userNameText.Select();
            }
            else
            {
                passwordEditor.Select();
            }
        }
        #endregion Connection Panel Event Handlers

        #region Misc

        /// <summary>
        /// Joins names with commas and no spaces, so ["a", "b", "c"] becomes "a,b,c" and an empty
        /// list becomes an empty string; a name containing a comma comes back as two names from
        /// FromCommaSeparatedValue.
        /// </summary>
        private string ToCommaSeparatedValue(ArrayList names)
		{
			StringBuilder stringBuilder = new StringBuilder();
			for (int nameIndex = 0; nameIndex < names.Count; nameIndex++)
			{
				stringBuilder.Append(names[nameIndex]);
				if (nameIndex < (names.Count -1))
					stringBuilder.Append(',');
			}
			return stringBuilder.ToString();
		}

		private ArrayList FromCommaSeparatedValue(string commaSeparatedValue)
		{
			ArrayList names = null;
			if (commaSeparatedValue != null)
				names = new ArrayList(commaSeparatedValue.Split(','));

			return names;
		}

		private void serverComboBox_TextChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = sender as ComboBox;
			// Skips the reload when only whitespace differs from the last processed server, so
			// trimming or padding does not reset the fields.
			if (comboBox != null && previousServerValue != null && comboBox.Text.Trim() == previousServerValue.Trim())
			{
				// this is the same server as previous
				return;
			}

			// Server normalizes the text, so typing "MyHost" or "myhost" reads the same keys, and
			// an empty box reads the keys for the local host name.
			string keyPrefix = CONNECTION + "." + Server + ".";
			
			// Pull port information from the settings.
			this.Port = Settings.LoadSetting(keyPrefix + PORT, DEFAULT_PORT);			

			// Pull username, if exists, from the settings
			this.UserName = Settings.LoadSetting(keyPrefix + USER_NAME);

            // Convert.ToBoolean accepts only "True" or "False" in any letter case; a stored value
            // such as "yes" would throw here.
            this.SecureConnection = Convert.ToBoolean(Settings.LoadSetting(keyPrefix + SECURE_CONNECTION, "false"));

			// Clear the password
			this.Password = "";
			
			previousServerValue = serverComboBox.Text;			
		}

		/// <summary>
		/// Trims spaces only, not tabs or newlines, and lowercases, so " MyHost " becomes "myhost".
		/// Empty text or "localhost" is replaced by Dns.GetHostName(), which keeps its own casing;
		/// a SocketException from that lookup is logged and rethrown to the caller.
		/// </summary>
		private string GenerateServerName()
		{
			string serverName;

			// if server is not set, or localhost, then expand it to the full machine, DNS name.
			serverName = serverComboBox.Text.Trim(' ').ToLower();
			if (serverName == string.Empty || serverName == LOCALHOST)
			{
				// NOTE: DNS is case insensitive.  For the identity to be 
				// applied properly it must be case correct.
				try
				{
					serverName = System.Net.Dns.GetHostName();
				}
				catch (System.Net.Sockets.SocketException se)
				{
					log.Error(string.Format("Socket exception when attempting to validate hostname. " +
						"Please type in a hostname and do not use localhost."
						+ "\nException text: {0}", se));
					throw;
				}
			}
			return serverName;
		}

        /// <summary>
        /// Public so callers outside the form can restore an editable form; also used on cancel and
        /// on a WM_USER + 1 message.
        /// </summary>
        public void LoginAppearance()
        {
            this.spinPictureBox.Visible = false;
            this.connectButton.Text = Managers.Properties.Resources.LoginText;
            this.EnableControls(true);
        }

        private void AuthenticatingAppearance()
        {
            this.spinPictureBox.Visible = false;
            this.connectButton.Text = Managers.Properties.Resources.LoginText;
            this.connectButton.Enabled = false;
        }

        /// <summary>
        /// Shown after handlers accept the connection; the inputs and the button stay disabled
        /// until LoginAppearance runs again.
        /// </summary>
        private void LoadingAppearance()
        {
            this.spinPictureBox.Visible = true;
            this.connectButton.Text = Managers.Properties.Resources.LoadingText;
            this.EnableControls(false);

        }

        /// <summary>
        /// The secure-connection checkbox is not in this list; secureConnectionCheckBox_Click keeps
        /// it fixed instead, using serverComboBox.Enabled as the signal.
        /// </summary>
        private void EnableControls(bool enable)
        {
            this.connectButton.Enabled = enable;
            this.serverComboBox.Enabled = enable;
            this.portText.Enabled = enable;
            this.userNameText.Enabled = enable;
            this.passwordEditor.Enabled = enable;
        }

        protected override void WndProc(ref Message message)
        {
            if (message.Msg == WM_USER)
            {
                log.InfoFormat("Exit message received via WndProc:  {0}", message);
                Application.Exit();
            }
            else if (message.Msg == (WM_USER + 1))//Authentication error message
            {
                log.InfoFormat("Error message received via WndProc:  {0}", message);
                LoginAppearance();
            }
            base.WndProc(ref message);
        }

        private void secureConnectionCheckBox_Click(object sender, EventArgs e)
        {
            // The click has already toggled Checked, so flipping it back undoes the change while
            // the other controls are disabled in the loading state.
            if (serverComboBox.Enabled == false)//server name combo box is disabled
            {
                //toggle the checkbox
                this.secureConnectionCheckBox.Checked = !this.secureConnectionCheckBox.Checked;
            }
        }
        #endregion Misc
    }
}
