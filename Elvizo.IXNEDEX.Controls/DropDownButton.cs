/*
 * A drop-down button that applies a fixed look on construction: flat borderless style with hot
 * tracking, no outline, and flat mode and OS themes off. ApplyDefaults is public, so the same look
 * can be reapplied later.
 */
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for DropDownButton.
	/// </summary>
	[Designer(typeof(DropDownButtonDesigner))]
	public class DropDownButton : Infragistics.Win.Misc.UltraDropDownButton
	{
		public DropDownButton()
		{
			ApplyDefaults();
		}

		public void ApplyDefaults()
		{
			this.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
			this.ShowOutline = false;
			this.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
		}

	}
}
