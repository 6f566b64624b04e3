/*
 * Themed third-party scroll bar: the constructor calls ApplyDefaults to turn off flat mode and use
 * OS themes.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using System.ComponentModel;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for ScrollBar.
	/// </summary>
	[Designer(typeof(ScrollBarDesigner))]
	public class ScrollBar : Infragistics.Win.UltraWinScrollBar.UltraScrollBar
	{
		public ScrollBar()
			: base()
		{
			ApplyDefaults();
		}
		
		/// <summary>
		/// Being public, it lets callers restore these two settings later.
		/// </summary>
		public void ApplyDefaults()
		{
			UseFlatMode = DefaultableBoolean.False;
			UseOsThemes = DefaultableBoolean.True;			
		}	
	}	
}
