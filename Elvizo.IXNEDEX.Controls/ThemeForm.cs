using System.Windows.Forms;
using System.ComponentModel;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Form subclass; its constructor sets nothing beyond the Form defaults.
    /// </summary>
    public class ThemeForm : Form
	{
		public ThemeForm()
		{
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThemeForm));
			this.SuspendLayout();
			// 
			// ThemeForm
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "ThemeForm";
			this.ResumeLayout(false);

		}
		#endregion


	}
}
