namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    partial class CanMailerDataControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CanMailerDataControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.serpMailerCPCNumberTextBox = new System.Windows.Forms.TextBox();
            this.serpMailerCPCNumberLabel = new System.Windows.Forms.Label();
            this.serpMailerCityLabel = new System.Windows.Forms.Label();
            this.serpMailerAddressLabel = new System.Windows.Forms.Label();
            this.serpMailerCityTextBox = new System.Windows.Forms.TextBox();
            this.serpMailerAddressTextBox = new System.Windows.Forms.TextBox();
            this.serpMailerNameTextBox = new System.Windows.Forms.TextBox();
            this.serpMailerNameLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.serpMailerCPCNumberTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.serpMailerCPCNumberLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.serpMailerCityLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.serpMailerAddressLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.serpMailerCityTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.serpMailerAddressTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.serpMailerNameTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.serpMailerNameLabel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // serpMailerCPCNumberTextBox
            // 
            resources.ApplyResources(this.serpMailerCPCNumberTextBox, "serpMailerCPCNumberTextBox");
            this.serpMailerCPCNumberTextBox.Name = "serpMailerCPCNumberTextBox";
            // 
            // serpMailerCPCNumberLabel
            // 
            resources.ApplyResources(this.serpMailerCPCNumberLabel, "serpMailerCPCNumberLabel");
            this.serpMailerCPCNumberLabel.Name = "serpMailerCPCNumberLabel";
            // 
            // serpMailerCityLabel
            // 
            resources.ApplyResources(this.serpMailerCityLabel, "serpMailerCityLabel");
            this.serpMailerCityLabel.Name = "serpMailerCityLabel";
            // 
            // serpMailerAddressLabel
            // 
            resources.ApplyResources(this.serpMailerAddressLabel, "serpMailerAddressLabel");
            this.serpMailerAddressLabel.Name = "serpMailerAddressLabel";
            // 
            // serpMailerCityTextBox
            // 
            resources.ApplyResources(this.serpMailerCityTextBox, "serpMailerCityTextBox");
            this.serpMailerCityTextBox.Name = "serpMailerCityTextBox";
            // 
            // serpMailerAddressTextBox
            // 
            resources.ApplyResources(this.serpMailerAddressTextBox, "serpMailerAddressTextBox");
            this.serpMailerAddressTextBox.Name = "serpMailerAddressTextBox";
            // 
            // serpMailerNameTextBox
            // 
            resources.ApplyResources(this.serpMailerNameTextBox, "serpMailerNameTextBox");
            this.serpMailerNameTextBox.Name = "serpMailerNameTextBox";
            // 
            // serpMailerNameLabel
            // 
            resources.ApplyResources(this.serpMailerNameLabel, "serpMailerNameLabel");
            this.serpMailerNameLabel.Name = "serpMailerNameLabel";
            // 
            // CanMailerDataControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CanMailerDataControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label serpMailerNameLabel;
        private System.Windows.Forms.TextBox serpMailerNameTextBox;
        private System.Windows.Forms.TextBox serpMailerCityTextBox;
        private System.Windows.Forms.TextBox serpMailerAddressTextBox;
        private System.Windows.Forms.Label serpMailerAddressLabel;
        private System.Windows.Forms.Label serpMailerCityLabel;
        private System.Windows.Forms.TextBox serpMailerCPCNumberTextBox;
        private System.Windows.Forms.Label serpMailerCPCNumberLabel;
    }
}
