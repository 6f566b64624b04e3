/*
 * Radio button that sets FlatStyle to System when constructed, so the operating system draws it.
 * RadioButtonDesigner hides FlatStyle at design time.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for RadioButton.
	/// </summary>
	[Designer(typeof(RadioButtonDesigner))]
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.RadioButton))]
	public class RadioButton :  System.Windows.Forms.RadioButton
	{
		#region Construcor

		public RadioButton()
			: base()
			
		{
			ApplyDefaults();
		}

		#endregion "Constructor"
					
		private void ApplyDefaults()
		{
			FlatStyle = FlatStyle.System;
		}
	}
}
