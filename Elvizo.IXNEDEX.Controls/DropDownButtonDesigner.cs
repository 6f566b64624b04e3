/*
 * Design-time designer for DropDownButton that removes the FlatMode and SupportThemes entries from
 * its property list, keeping them out of the properties window.
 */
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Collections;
using Infragistics.Win.Misc;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for DropDownButtonDesigner.
	/// </summary>
	public class DropDownButtonDesigner : Infragistics.Win.Misc.Design.UltraDropDownButtonDesigner
	{
		protected override void PostFilterProperties(IDictionary properties)
		{
			properties.Remove("FlatMode");
			properties.Remove("SupportThemes");
		}

	}
}
