using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.Utilities;

namespace Elvizo.IXNEDEX.CM
{
	/// <summary>
	/// A fixed-size dialog with no minimise, maximise or taskbar entry. MessageBox sets its client
	/// size and controls each time it is shown.
	/// </summary>
	internal class MessageBoxForm : ThemeForm
	{
		public MessageBoxForm()
		{
			//	This call is required by the WinForm Designer.
			InitializeComponent();
			this.Icon = ImageManager.GetAppIcon();
		}

		#region Win Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not attempt to modify the contents of this method with the code editor.
		/// As this form will always be the same size, we don't need the Form_Resized event.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageBoxForm));
			this.SuspendLayout();
			// 
			// MessageBoxForm
			// 
			resources.ApplyResources(this, "$this");
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageBoxForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion

		#region Dispose

		/// <summary>
		/// override the dispose method
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose( disposing );
		}

		#endregion
	}
}
