/*
 * Hides FlatMode and SupportThemes from the scroll bar's design-time property list.
 */
namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for ScrollBarDesigner.
	/// </summary>
	public class ScrollBarDesigner : Infragistics.Win.UltraWinScrollBar.UltraScrollBarDesigner
	{
		protected override void PostFilterProperties(System.Collections.IDictionary properties)
		{
			properties.Remove("FlatMode");
			properties.Remove("SupportThemes");
		}
	}
}
