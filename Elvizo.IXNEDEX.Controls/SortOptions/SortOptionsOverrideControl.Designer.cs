namespace Elvizo.IXNEDEX.Controls.SortOptions
{
    partial class SortOptionsOverrideControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortOptionsOverrideControl));
            this.sortOptionsControl1 = new SortOptionsControl();
            this.overrideCheckBox = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.sortOptionsControl1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // sortOptionsControl1
            // 
            resources.ApplyResources(this.sortOptionsControl1, "sortOptionsControl1");
            this.sortOptionsControl1.BackColor = System.Drawing.SystemColors.Control;
            this.sortOptionsControl1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.sortOptionsControl1.IsDirty = false;
            this.sortOptionsControl1.MinimumSize = new System.Drawing.Size(450, 264);
            this.sortOptionsControl1.Name = "sortOptionsControl1";
            // 
            // overrideCheckBox
            // 
            resources.ApplyResources(this.overrideCheckBox, "overrideCheckBox");
            this.overrideCheckBox.Name = "overrideCheckBox";
            this.overrideCheckBox.UseVisualStyleBackColor = true;
            this.overrideCheckBox.CheckedChanged += new System.EventHandler(this.overrideCheckBox_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.overrideCheckBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.sortOptionsControl1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // SortOptionsOverrideControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(600, 335);
            this.Name = "SortOptionsOverrideControl";
            ((System.ComponentModel.ISupportInitialize)(this.sortOptionsControl1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SortOptionsControl sortOptionsControl1;
        private System.Windows.Forms.CheckBox overrideCheckBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
