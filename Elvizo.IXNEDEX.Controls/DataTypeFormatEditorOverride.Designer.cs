using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.Controls
{
    [ToolboxItem(true)]
    public class DataTypeFormatEditorOverride : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DataTypeFormatEditor dataTypeFormatEditor;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelConversionOptions;
        private System.Windows.Forms.Label labelConversionOptions;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private System.Windows.Forms.RadioButton radioButtonDefault;
        private System.Windows.Forms.RadioButton radioButtonCustom;

        [Browsable(true)]
        public event EventHandler ContentChanged;

        public DataTypeFormatEditorOverride()
        {
            InitializeComponent();
            dataTypeFormatEditor.ContentChanged += dataTypeFormatEditor_ContentChanged;
        }

        private void dataTypeFormatEditor_ContentChanged(object sender, EventArgs e)
        {
            if (ContentChanged != null)
            {
                ContentChanged.Invoke(sender, e);
            }
        }

        public DataTypeFormatEditorMode EditMode
        {
            get { return dataTypeFormatEditor.EditMode; }
            set
            {
                SuspendLayout();
                Visible = value != DataTypeFormatEditorMode.None;
                dataTypeFormatEditor.EditMode = value;
                ResumeLayout();
            }
        }

        public bool FormattersPaused { set { dataTypeFormatEditor.FormattersPaused = value; } }

        public Func<Locale, string, string> DateFormatFunction { set { dataTypeFormatEditor.DateFormatFunction = value; } }

        public Func<Locale, string, string> TimeFormatFunction { set { dataTypeFormatEditor.TimeFormatFunction = value; } }

        public Func<Locale, string, string> DateTimeFormatFunction { set { dataTypeFormatEditor.DateTimeFormatFunction = value; } }

        public Func<Locale, string, string> LongFormatFunction { set { dataTypeFormatEditor.LongFormatFunction = value; } }

        public Func<Locale, string, string> DoubleFormatFunction { set { dataTypeFormatEditor.DoubleFormatFunction = value; } }

        public LocaleDescriptor[] LocaleDescriptors { get { return dataTypeFormatEditor.LocaleDescriptors; } set { dataTypeFormatEditor.LocaleDescriptors = value; } }

        public Locale SelectedLocale { get { return UseDefaults ? null : dataTypeFormatEditor.SelectedLocale; } set { if (!UseDefaults) dataTypeFormatEditor.SelectedLocale = value; } }

        public string DatePattern { get { return dataTypeFormatEditor.DatePattern; } set { if (!UseDefaults) dataTypeFormatEditor.DatePattern = value; } }
        
        public string TimePattern { get { return dataTypeFormatEditor.TimePattern; } set { if (!UseDefaults) dataTypeFormatEditor.TimePattern = value; } }

        public string DateTimePattern { get { return dataTypeFormatEditor.DateTimePattern; } set { if (!UseDefaults) dataTypeFormatEditor.DateTimePattern = value; } }

        public string IntPattern { get { return dataTypeFormatEditor.IntPattern; } set { if (!UseDefaults) dataTypeFormatEditor.IntPattern = value; } }
        
        public string LongPattern { get { return dataTypeFormatEditor.LongPattern; } set { if (!UseDefaults) dataTypeFormatEditor.LongPattern = value; } }

        public string FloatPattern { get { return dataTypeFormatEditor.FloatPattern; } set { if (!UseDefaults) dataTypeFormatEditor.FloatPattern = value; } }

        public string DoublePattern { get { return dataTypeFormatEditor.DoublePattern; } set { if (!UseDefaults) dataTypeFormatEditor.DoublePattern = value; } }

        public string BigDecimalPattern { get { return dataTypeFormatEditor.BigDecimalPattern; } set { if (!UseDefaults) dataTypeFormatEditor.BigDecimalPattern = value; } }

        public string WholesPattern { get { return dataTypeFormatEditor.WholesPattern; } set { if (!UseDefaults) dataTypeFormatEditor.WholesPattern = value; } }

        public string DecimalsPattern { get { return dataTypeFormatEditor.DecimalsPattern; } set { if (!UseDefaults) dataTypeFormatEditor.DecimalsPattern = value; } }

        public string Pattern { get { return UseDefaults ? null : dataTypeFormatEditor.Pattern; } set { if (!UseDefaults) dataTypeFormatEditor.Pattern = value; } }

        internal DataTypeFormatEditor DataTypeFormatEditor { get { return dataTypeFormatEditor; } }

        #region Default Format Display Properties

        public Locale DefaultLocale { get; set; }

        public string DefaultDatePattern { get; set; }

        public string DefaultTimePattern { get; set; }

        public string DefaultDateTimePattern { get; set; }

        public string DefaultIntPattern { get; set; }

        public string DefaultLongPattern { get; set; }

        public string DefaultFloatPattern { get; set; }

        public string DefaultDoublePattern { get; set; }

        public string DefaultBigDecimalPattern { get; set; }

        public string DefaultWholesPattern { get; set; }

        public string DefaultDecimalsPattern { get; set; }

        public bool UseDefaults
        {
            get { return radioButtonDefault.Checked; }
            set
            {
                radioButtonDefault.Checked = value;
                radioButtonCustom.Checked = !value;
            }
        }

        #endregion

        public IValidationResult ValidationResult
        {
            get { return dataTypeFormatEditor.ValidationResult; }
        }

        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (UseDefaults)
            {
                dataTypeFormatEditor.Enabled = false;
                dataTypeFormatEditor.SelectedLocale = DefaultLocale;
                dataTypeFormatEditor.DatePattern = DefaultDatePattern;
                dataTypeFormatEditor.TimePattern = DefaultTimePattern;
                dataTypeFormatEditor.DateTimePattern = DefaultDateTimePattern;
                dataTypeFormatEditor.IntPattern = DefaultIntPattern;
                dataTypeFormatEditor.LongPattern = DefaultLongPattern;
                dataTypeFormatEditor.FloatPattern = DefaultFloatPattern;
                dataTypeFormatEditor.DoublePattern = DefaultDoublePattern;
                dataTypeFormatEditor.BigDecimalPattern = DefaultBigDecimalPattern;
                dataTypeFormatEditor.WholesPattern = DefaultWholesPattern;
                dataTypeFormatEditor.DecimalsPattern = DefaultDecimalsPattern;
            }
            else
            {
                dataTypeFormatEditor.Enabled = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataTypeFormatEditorOverride));
            this.dataTypeFormatEditor = new DataTypeFormatEditor();
            this.flowLayoutPanelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanelConversionOptions = new System.Windows.Forms.TableLayoutPanel();
            this.labelConversionOptions = new System.Windows.Forms.Label();
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonDefault = new System.Windows.Forms.RadioButton();
            this.radioButtonCustom = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeFormatEditor)).BeginInit();
            this.flowLayoutPanelMain.SuspendLayout();
            this.tableLayoutPanelConversionOptions.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dataTypeFormatEditor
            // 
            resources.ApplyResources(this.dataTypeFormatEditor, "dataTypeFormatEditor");
            this.dataTypeFormatEditor.BackColor = System.Drawing.SystemColors.Control;
            this.dataTypeFormatEditor.DatePattern = "";
            this.dataTypeFormatEditor.DateTimePattern = "";
            this.dataTypeFormatEditor.DecimalsPattern = "";
            this.dataTypeFormatEditor.DoublePattern = "";
            this.dataTypeFormatEditor.EditMode = DataTypeFormatEditorMode.Date | DataTypeFormatEditorMode.Time | DataTypeFormatEditorMode.DateTime;
            this.dataTypeFormatEditor.FloatPattern = "";
            this.dataTypeFormatEditor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dataTypeFormatEditor.IntPattern = "";
            this.dataTypeFormatEditor.LocaleDescriptors = new LocaleDescriptor[0];
            this.dataTypeFormatEditor.LongPattern = "";
            this.dataTypeFormatEditor.Name = "dataTypeFormatEditor";
            this.dataTypeFormatEditor.Pattern = null;
            this.dataTypeFormatEditor.SelectedLocale = null;
            this.dataTypeFormatEditor.TimePattern = "";
            this.dataTypeFormatEditor.WholesPattern = "";
            // 
            // flowLayoutPanelMain
            // 
            resources.ApplyResources(this.flowLayoutPanelMain, "flowLayoutPanelMain");
            this.flowLayoutPanelMain.Controls.Add(this.tableLayoutPanelConversionOptions);
            this.flowLayoutPanelMain.Controls.Add(this.dataTypeFormatEditor);
            this.flowLayoutPanelMain.Name = "flowLayoutPanelMain";
            // 
            // tableLayoutPanelConversionOptions
            // 
            resources.ApplyResources(this.tableLayoutPanelConversionOptions, "tableLayoutPanelConversionOptions");
            this.tableLayoutPanelConversionOptions.Controls.Add(this.labelConversionOptions, 0, 0);
            this.tableLayoutPanelConversionOptions.Controls.Add(this.flowLayoutPanelButtons, 1, 0);
            this.tableLayoutPanelConversionOptions.Name = "tableLayoutPanelConversionOptions";
            // 
            // labelConversionOptions
            // 
            resources.ApplyResources(this.labelConversionOptions, "labelConversionOptions");
            this.labelConversionOptions.Name = "labelConversionOptions";
            // 
            // flowLayoutPanelButtons
            // 
            resources.ApplyResources(this.flowLayoutPanelButtons, "flowLayoutPanelButtons");
            this.flowLayoutPanelButtons.Controls.Add(this.radioButtonDefault);
            this.flowLayoutPanelButtons.Controls.Add(this.radioButtonCustom);
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            // 
            // radioButtonDefault
            // 
            resources.ApplyResources(this.radioButtonDefault, "radioButtonDefault");
            this.radioButtonDefault.Checked = true;
            this.radioButtonDefault.Name = "radioButtonDefault";
            this.radioButtonDefault.TabStop = true;
            this.radioButtonDefault.UseVisualStyleBackColor = true;
            this.radioButtonDefault.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // radioButtonCustom
            // 
            resources.ApplyResources(this.radioButtonCustom, "radioButtonCustom");
            this.radioButtonCustom.Name = "radioButtonCustom";
            this.radioButtonCustom.UseVisualStyleBackColor = true;
            // 
            // DataTypeFormatEditorOverride
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.flowLayoutPanelMain);
            this.Name = "DataTypeFormatEditorOverride";
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeFormatEditor)).EndInit();
            this.flowLayoutPanelMain.ResumeLayout(false);
            this.flowLayoutPanelMain.PerformLayout();
            this.tableLayoutPanelConversionOptions.ResumeLayout(false);
            this.tableLayoutPanelConversionOptions.PerformLayout();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.flowLayoutPanelButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
