/*
 * Shows the available databases in a drop-down and marks the current choice with a warning or
 * error icon. A caller sets DatabaseService and calls an Initialize overload, which fills the list
 * from a given list or from the service. LoadData then selects a database by name, and SaveData
 * reads the selected name back. The loading and defaultSet flags decide whether a selection change
 * raises ContentChanged. The status and its message are kept while the control is disabled and
 * shown again when it is enabled.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Applications.DatabaseResource.Interfaces;
using Common.Applications.DatabaseResource.Properties;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Common.Applications.DatabaseResource.Databases
{
    public class DatabaseControl : UserControl
    {
        /// <summary>
        /// This must be set before Initialize is called without a list; otherwise the null
        /// reference is caught there and sent to the dialog.
        /// </summary>
        protected IDatabaseService databaseService;
        protected DatabaseStatus databaseStatus = DatabaseStatus.OK;
        /// <summary>
        /// Initialize sets this and leaves it set; only LoadData clears it. Until the first
        /// LoadData, a selection change therefore raises no ContentChanged.
        /// </summary>
        protected bool loading;
        /// <summary>
        /// This is true only while SetDefaultDatasource picks the first item during LoadData, so
        /// that automatic choice still raises ContentChanged.
        /// </summary>
        protected bool defaultSet;
        protected IDialog dialog;
        protected List<IDatabase> databases;
        protected ArrayList dataSetList = new ArrayList();
        /// <summary>
        /// Holds the last warning or error text so OnEnabledChanged can show it again.
        /// </summary>
        protected string currentWarning = string.Empty;

        private IContainer components;
        private ErrorProvider warningProvider;
        private ErrorProvider errorProvider;
        protected ComboBox comboBox1;
        protected Label databaseLabel;
        private TableLayoutPanel tableLayoutPanel1;

        public DatabaseControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The method name and path arguments are ignored.
        /// </summary>
        public virtual void Initialize(IPlugInContext context, string get_all_db_method, string db_path)
        {
            Initialize(context);
        }

        public virtual void Initialize(IPlugInContext context, bool hideLabel)
        {
            Initialize(context, hideLabel, null);
        }

        public virtual void Initialize(IPlugInContext context)
        {
            Initialize(context, null);
        }

        public virtual void Initialize(IPlugInContext context, bool hideLabel, List<IDatabase> dbList)
        {
            if (hideLabel)
                databaseLabel.Hide();
            Initialize(context, dbList);
        }

        public virtual void Initialize(IPlugInContext context, List<IDatabase> dbList)
        {
            try
            {
                loading = true;
                dialog = context.GetInterface<IDialog>();

                if (dbList == null)
                    databases = databaseService.GetAllDBProperties();
                else
                    databases = dbList;

                dataSetList.Clear();
                foreach (var database in databases)
                {
                    var item = new DataSetItem();
                    item.SetLegalValue(database.Name, database.Name);
                    item.Database = database;
                    dataSetList.Add(item);
                }

                // DataSource is cleared before Items.Clear, because a data-bound ComboBox does not
                // allow its Items to be changed. An empty list is bound as null.
                comboBox1.DataSource = null;
                comboBox1.Items.Clear();
                comboBox1.DataSource = dataSetList.Count > 0 ? dataSetList : null;

                // Both members map to LegalValue properties, and each item has its Name as both
                // label and value.
                comboBox1.ValueMember = "Value";
                comboBox1.DisplayMember = "Label";
                // Nothing is selected yet; LoadData makes the choice.
                comboBox1.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                // If the dialog could not be obtained, the exception is dropped silently.
                if (dialog != null) dialog.ShowError(ex.Message, ex);
            }
        }

        /// <summary>
        /// Example: an empty value with items selects the first one and sets a warning, and with no
        /// items sets an error. An unknown name "X" sets an error and then still selects the first
        /// item.
        /// </summary>
        public void LoadData(string value)
        {
            loading = true;

            if (string.IsNullOrEmpty(value))
            {
                if (SetDefaultDatasource())
                    SetWarning(Resources.DatabaseAutoSelectedMsg);
                else
                    SetError(Resources.NoDatabasesMsg);
            }
            else
            {
                // This clears any earlier icon and status before the name is checked, so a found
                // name leaves the status as OK.
                UnsetErrorProviders();
                if (DatabaseExists(value))
                    comboBox1.Text = value;
                else
                {
                    SetError(string.Format(Resources.DatabaseNotFoundMsg, value));
                    // The status stays Error even though an item is now selected, because
                    // SetDefaultDatasource does not touch the status.
                    SetDefaultDatasource();
                }
            }

            defaultSet = false;
            loading = false;
        }

        public string SaveData()
        {
            string retVal;
            // This gives an empty string when there are no items or no selection.
            if (comboBox1.Items.Count > 0 && !string.IsNullOrEmpty(comboBox1.Text) && dataSetList.Count > 0)
            {
                retVal = comboBox1.Text;
                // Reading the value also resets the status to OK, but only while the control is
                // enabled.
                if (Enabled) UnsetErrorProviders();
            }
            else
                retVal = string.Empty;
            return retVal;
        }

        public DatabaseStatus DatabaseStatus
        {
            get { return databaseStatus; }
        }

        public IDatabaseService DatabaseService
        {
            get { return databaseService; }
            set { databaseService = value; }
        }

        public IDatabase SelectedDatabase
        {
            get
            {
                var selectedItem = comboBox1.SelectedItem as DataSetItem;
                // This is null when nothing is selected.
                return selectedItem != null ? selectedItem.Database : null;
            }
        }

        public string DatabaseLabel
        {
            get { return databaseLabel.Text; }
            set { databaseLabel.Text = value; }
        }

        #region Warning/Error

        /// <summary>
        /// The status and message are always recorded, but the icon is set only while the control
        /// is enabled.
        /// </summary>
        private void SetWarning(string value)
        {
            databaseStatus = DatabaseStatus.Warning;
            currentWarning = value;
            if (Enabled)
            {
                warningProvider.SetError(comboBox1, value);
            }
        }

        private void SetError(string value)
        {
            databaseStatus = DatabaseStatus.Error;
            currentWarning = value;
            if (Enabled)
            {
                errorProvider.SetError(comboBox1, value);
            }
        }

        /// <summary>
        /// This clears both icons even when the control is disabled, unlike SetWarning and
        /// SetError.
        /// </summary>
        private void UnsetErrorProviders()
        {
            databaseStatus = DatabaseStatus.OK;
            errorProvider.SetError(comboBox1, string.Empty);
            warningProvider.SetError(comboBox1, string.Empty);
        }

        private bool SetDefaultDatasource()
        {
            if (comboBox1.Items.Count > 0 && dataSetList.Count > 0)
            {
                // The flag is set before SelectedItem changes, so the SelectedIndexChanged handler
                // sees it.
                defaultSet = true;
                comboBox1.SelectedItem = comboBox1.Items[0];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both sides are trimmed and compared case-sensitively. For example, " Prod" matches
        /// "Prod", but "prod" does not.
        /// </summary>
        private bool DatabaseExists(string name)
        {
            // check the databases list 
            return databases != null && databases.Find(d => d.Name.Trim() == name.Trim()) != null;
        }

        /// <summary>
        /// Enabling shows the stored status icon again; disabling hides both icons but keeps the
        /// status and its message.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled)
            {
                if (databaseStatus == DatabaseStatus.Error)
                    errorProvider.SetError(comboBox1, currentWarning);
                else if (databaseStatus == DatabaseStatus.Warning)
                    warningProvider.SetError(comboBox1, currentWarning);
            }
            else
            {
                warningProvider.SetError(comboBox1, string.Empty);
                errorProvider.SetError(comboBox1, string.Empty);
            }
        }

        #endregion Warning/Error

        #region Events

        public event EventHandler ContentChanged;

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Three cases apply. An automatic default during LoadData raises the event but keeps
            // its warning. A user change outside loading clears the status and raises the event.
            // Any other change while loading stays silent.
            if (loading && defaultSet)
            {
                if (ContentChanged != null) ContentChanged(this, e);
            }
            else if (!loading)
            {
                UnsetErrorProviders();
                if (ContentChanged != null)
                    ContentChanged(this, e);
            }
        }

        #endregion Events

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DatabaseControl));
            this.databaseLabel = new Label();
            this.comboBox1 = new ComboBox();
            this.warningProvider = new ErrorProvider(this.components);
            this.errorProvider = new ErrorProvider(this.components);
            this.tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)(this.warningProvider)).BeginInit();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // databaseLabel
            // 
            resources.ApplyResources(this.databaseLabel, "databaseLabel");
            this.databaseLabel.MinimumSize = new Size(101, 18);
            this.databaseLabel.Name = "databaseLabel";
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.MinimumSize = new Size(202, 0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // warningProvider
            // 
            this.warningProvider.ContainerControl = this;
            resources.ApplyResources(this.warningProvider, "warningProvider");
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.databaseLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBox1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // DatabaseControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DatabaseControl";
            ((ISupportInitialize)(this.warningProvider)).EndInit();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Warning marks an automatic selection; Error marks a missing or unknown database.
    /// </summary>
    public enum DatabaseStatus
    {
        OK,
        Warning,
        Error
    }
}
