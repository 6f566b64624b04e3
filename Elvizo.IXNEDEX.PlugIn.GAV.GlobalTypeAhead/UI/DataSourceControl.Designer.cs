namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead.UI
{
	partial class DataSourceControl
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
			this.bevelLabelDatabase = new Elvizo.IXNEDEX.Controls.BevelLabel();
			this.buttonMoveUp = new Elvizo.IXNEDEX.Controls.Button();
			this.buttonMoveDown = new Elvizo.IXNEDEX.Controls.Button();
			this.databaseListBox = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// bevelLabelDatabase
			// 
			this.bevelLabelDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.bevelLabelDatabase.Location = new System.Drawing.Point(3, 3);
			this.bevelLabelDatabase.Name = "bevelLabelDatabase";
			this.bevelLabelDatabase.Size = new System.Drawing.Size(430, 23);
			this.bevelLabelDatabase.TabIndex = 0;
			this.bevelLabelDatabase.Text = "Order Installed Dictionary Resource";
			// 
			// buttonMoveUp
			// 
			this.buttonMoveUp.Location = new System.Drawing.Point(232, 46);
			this.buttonMoveUp.Name = "buttonMoveUp";
			this.buttonMoveUp.Size = new System.Drawing.Size(75, 23);
			this.buttonMoveUp.TabIndex = 2;
			this.buttonMoveUp.Text = "Move &Up";
			this.buttonMoveUp.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.buttonMoveUp.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.buttonMoveUp.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
			// 
			// buttonMoveDown
			// 
			this.buttonMoveDown.Location = new System.Drawing.Point(232, 92);
			this.buttonMoveDown.Name = "buttonMoveDown";
			this.buttonMoveDown.Size = new System.Drawing.Size(75, 23);
			this.buttonMoveDown.TabIndex = 3;
			this.buttonMoveDown.Text = "Move &Down";
			this.buttonMoveDown.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.buttonMoveDown.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.buttonMoveDown.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
			// 
			// databaseListBox
			// 
			this.databaseListBox.FormattingEnabled = true;
			this.databaseListBox.Location = new System.Drawing.Point(14, 46);
			this.databaseListBox.Name = "databaseListBox";
			this.databaseListBox.Size = new System.Drawing.Size(200, 121);
			this.databaseListBox.TabIndex = 4;
			// 
			// DataSourceControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.databaseListBox);
			this.Controls.Add(this.buttonMoveDown);
			this.Controls.Add(this.buttonMoveUp);
			this.Controls.Add(this.bevelLabelDatabase);
			this.Name = "DataSourceControl";
			this.Size = new System.Drawing.Size(448, 186);
			this.ResumeLayout(false);
		}

		#endregion

		private Elvizo.IXNEDEX.Controls.BevelLabel bevelLabelDatabase;
		private Elvizo.IXNEDEX.Controls.Button buttonMoveUp;
		private Elvizo.IXNEDEX.Controls.Button buttonMoveDown;
		private System.Windows.Forms.ListBox databaseListBox;
	}
}
