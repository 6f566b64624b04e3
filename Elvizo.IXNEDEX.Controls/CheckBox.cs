/*
 * Derives an Infragistics check editor that sets a non-flat, OS-themed look with mnemonics enabled
 * at construction. The control's Designer attribute names RadioButtonDesigner. CheckBoxDesigner,
 * declared here, hides FlatStyle from design-time properties.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;


namespace Elvizo.IXNEDEX.Controls
{
	[Designer(typeof(RadioButtonDesigner))]
	[ToolboxBitmap(typeof(System.Windows.Forms.CheckBox))]
	public class CheckBox : UltraCheckEditor
	{
		#region Construction and Destruction

		public CheckBox()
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
			this.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.UseOsThemes = DefaultableBoolean.True;
			// With UseMnemonics on, an ampersand in the text marks an access key instead of being
			// shown.
			this.UseMnemonics = true;
		}

		#endregion

	}

	public class CheckBoxDesigner : ControlDesigner 
	{
		protected override void PostFilterProperties(System.Collections.IDictionary properties)
		{
			// Removing the key takes FlatStyle out of the property grid for controls using this
			// designer.
			properties.Remove("FlatStyle");
		}
	}
}
