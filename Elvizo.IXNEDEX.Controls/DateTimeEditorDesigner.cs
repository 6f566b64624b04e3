/*
 * Design-time designer for the date-time editor that removes the FlatMode and SupportThemes
 * entries from the property list after filtering, so the properties window does not show them.
 */
using System.Collections;
using Infragistics.Win.UltraWinEditors;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for DateTimeEditorDesigner.
	/// </summary>
	public class DateTimeEditorDesigner : UltraDateTimeEditorDesigner
	{
		protected override void PostFilterProperties(IDictionary properties)
		{
			properties.Remove("FlatMode");
			properties.Remove("SupportThemes");
		}
	}
}
