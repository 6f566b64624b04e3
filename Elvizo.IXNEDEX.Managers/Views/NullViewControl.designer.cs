using Elvizo.IXNEDEX.Controls;

namespace Elvizo.IXNEDEX.Managers.Views
{
	partial class NullViewControl : UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private HeaderLabel headerLabel;
		private Label explanationText;
		private TextEditor textEditor;

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NullViewControl));
			this.headerLabel = new HeaderLabel();
			this.explanationText = new Label();
			this.textEditor = new TextEditor();
			((System.ComponentModel.ISupportInitialize)(this.textEditor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			resources.ApplyResources(this.headerLabel, "headerLabel");
			this.headerLabel.Name = "headerLabel";
			// 
			// explanationText
			// 
			resources.ApplyResources(this.explanationText, "explanationText");
			this.explanationText.Name = "explanationText";
			// 
			// textEditor
			// 
			resources.ApplyResources(this.textEditor, "textEditor");
			this.textEditor.Name = "textEditor";
			this.textEditor.ReadOnly = true;
			this.textEditor.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.textEditor.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			// 
			// NullViewControl
			// 
			this.Controls.Add(this.textEditor);
			this.Controls.Add(this.explanationText);
			this.Controls.Add(this.headerLabel);
			this.Name = "NullViewControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.textEditor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		#endregion
	}
}
