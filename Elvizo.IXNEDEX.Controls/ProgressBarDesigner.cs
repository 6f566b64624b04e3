/*
 * Keeps the FlatMode and SupportThemes entries out of the progress bar's design-time property
 * list.
 */
namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for ProgressBarDesigner.
	/// </summary>
	/// 
	public class ProgressBarDesigner : Infragistics.Win.UltraWinProgressBar.UltraProgressBarDesigner
	{
		protected override void PostFilterProperties(System.Collections.IDictionary properties)
		{
			properties.Remove("FlatMode");
			properties.Remove("SupportThemes");
		}
	}
}
