using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win;


namespace Elvizo.IXNEDEX.Controls
{
	[Designer(typeof(CheckedListBoxDesigner))]
	[ToolboxBitmap(typeof(System.Windows.Forms.ListBox))]
	public class CheckedListBox : System.Windows.Forms.CheckedListBox
	{
		#region Construction and Destruction

		/// <summary>
		/// ApplyDefaults sets nothing, so this starts with the standard Windows Forms
		/// CheckedListBox settings.
		/// </summary>
		public CheckedListBox()
		{
			// defaulting to modern look
			this.ApplyDefaults();
		}

		#endregion

		#region Other Private Methods

		/// <summary>
		/// Method used to normalize the control in regards to mdoern look
		/// </summary>
		private void ApplyDefaults()
		{
		}

		#endregion

	}

	/// <summary>
	/// Leaves every property visible in the designer.
	/// </summary>
	public class CheckedListBoxDesigner : ControlDesigner 
	{
		protected override void PostFilterProperties(System.Collections.IDictionary properties)
		{
		}
	}
}
