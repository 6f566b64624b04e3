namespace Elvizo.IXNEDEX.Controls.ExpressionEditor
{
    partial class ExpressionControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpressionControl));
            this.fieldLabel = new System.Windows.Forms.Label();
            this.fieldComboBox = new ComboEditor();
            this.operatorLabel = new System.Windows.Forms.Label();
            this.valueLabel = new System.Windows.Forms.Label();
            this.valueTextBox = new System.Windows.Forms.TextBox();
            this.operatorComboEditor = new ComboEditor();
            this.booleanComboBox = new System.Windows.Forms.ComboBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timeEditor = new TimeEditor();
            this.dateTimeEditor = new DateTimeEditor();
            this.dateEditor = new DateEditor();
            ((System.ComponentModel.ISupportInitialize)(this.fieldComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorComboEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // fieldLabel
            // 
            resources.ApplyResources(this.fieldLabel, "fieldLabel");
            this.fieldLabel.MinimumSize = new System.Drawing.Size(94, 20);
            this.fieldLabel.Name = "fieldLabel";
            // 
            // fieldComboBox
            // 
            resources.ApplyResources(this.fieldComboBox, "fieldComboBox");
            this.fieldComboBox.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            this.fieldComboBox.DropDownAutoSize = true;
            this.fieldComboBox.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.fieldComboBox.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.fieldComboBox.Name = "fieldComboBox";
            this.fieldComboBox.ShowOverflowIndicator = true;
            this.fieldComboBox.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.fieldComboBox.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.fieldComboBox.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.fieldComboBox.ValueChanged += new System.EventHandler(this.fieldComboBox_ValueChanged);
            // 
            // operatorLabel
            // 
            resources.ApplyResources(this.operatorLabel, "operatorLabel");
            this.operatorLabel.MinimumSize = new System.Drawing.Size(94, 20);
            this.operatorLabel.Name = "operatorLabel";
            // 
            // valueLabel
            // 
            resources.ApplyResources(this.valueLabel, "valueLabel");
            this.valueLabel.MinimumSize = new System.Drawing.Size(94, 20);
            this.valueLabel.Name = "valueLabel";
            // 
            // valueTextBox
            // 
            resources.ApplyResources(this.valueTextBox, "valueTextBox");
            this.valueTextBox.Name = "valueTextBox";
            this.valueTextBox.TextChanged += new System.EventHandler(this.valueControl_TextChanged);
            // 
            // operatorComboEditor
            // 
            resources.ApplyResources(this.operatorComboEditor, "operatorComboEditor");
            this.operatorComboEditor.DropDownAutoSize = true;
            this.operatorComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.operatorComboEditor.Name = "operatorComboEditor";
            this.operatorComboEditor.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.operatorComboEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.operatorComboEditor.ValueChanged += new System.EventHandler(this.operatorComboEditor_ValueChanged);
            // 
            // booleanComboBox
            // 
            resources.ApplyResources(this.booleanComboBox, "booleanComboBox");
            this.booleanComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.booleanComboBox.FormattingEnabled = true;
            this.booleanComboBox.Items.AddRange(new object[] {
            resources.GetString("booleanComboBox.Items"),
            resources.GetString("booleanComboBox.Items1")});
            this.booleanComboBox.Name = "booleanComboBox";
            this.booleanComboBox.SelectedIndexChanged += new System.EventHandler(this.booleanComboBox_SelectedIndexChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.fieldLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.operatorLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.valueLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.operatorComboEditor, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.fieldComboBox, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.timeEditor);
            this.panel1.Controls.Add(this.dateTimeEditor);
            this.panel1.Controls.Add(this.dateEditor);
            this.panel1.Controls.Add(this.booleanComboBox);
            this.panel1.Controls.Add(this.valueTextBox);
            this.panel1.Name = "panel1";
            // 
            // timeEditor
            // 
            this.timeEditor.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.timeEditor.FormatString = "h:mm:ss tt";
            resources.ApplyResources(this.timeEditor, "timeEditor");
            this.timeEditor.MaskInput = "{longtime}";
            this.timeEditor.Name = "timeEditor";
            this.timeEditor.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.timeEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.timeEditor.ValueChanged += new System.EventHandler(this.valueControl_TextChanged);
            // 
            // dateTimeEditor
            // 
            this.dateTimeEditor.FormatString = "M/d/yyyy h:mm tt";
            resources.ApplyResources(this.dateTimeEditor, "dateTimeEditor");
            this.dateTimeEditor.MaskInput = "{date} {time}";
            this.dateTimeEditor.Name = "dateTimeEditor";
            this.dateTimeEditor.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.dateTimeEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.dateTimeEditor.ValueChanged += new System.EventHandler(this.valueControl_TextChanged);
            // 
            // dateEditor
            // 
            this.dateEditor.FormatString = "M/d/yyyy";
            resources.ApplyResources(this.dateEditor, "dateEditor");
            this.dateEditor.MaskInput = "{date}";
            this.dateEditor.Name = "dateEditor";
            this.dateEditor.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            this.dateEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.dateEditor.ValueChanged += new System.EventHandler(this.valueControl_TextChanged);
            // 
            // ExpressionControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ExpressionControl";
            ((System.ComponentModel.ISupportInitialize)(this.fieldComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.operatorComboEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label fieldLabel;
        private ComboEditor fieldComboBox;
        private System.Windows.Forms.Label operatorLabel;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.TextBox valueTextBox;
        private ComboEditor operatorComboEditor;
        private System.Windows.Forms.ComboBox booleanComboBox;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private TimeEditor timeEditor;
        private DateTimeEditor dateTimeEditor;
        private DateEditor dateEditor;
    }
}
