/*
 * Wraps a third-party progress bar so that new instances use themed rather than flat drawing. The
 * defaults are set in the constructor, guarded by the component's DesignMode flag, and
 * ProgressBarDesigner hides the related properties.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinProgressBar;
using System.ComponentModel;

namespace Elvizo.IXNEDEX.Controls
{
	/// <summary>
	/// Summary description for ProgressBar.
	/// </summary>
	[Designer(typeof(ProgressBarDesigner))]
	public class ProgressBar : Infragistics.Win.UltraWinProgressBar.UltraProgressBar
	{
		#region Constructor.
		public ProgressBar()
			: base()
		{
			if ( !DesignMode )
				this.ApplyDefaults();

		}
		#endregion Constructor.

		#region Private functions.
		/// <summary>
		/// Flat mode is off and operating system themes are on, matching the other wrapped editors
		/// here.
		/// </summary>
		private void ApplyDefaults()
		{
			UseFlatMode = DefaultableBoolean.False;
			UseOsThemes = DefaultableBoolean.True;			
		}	

		#endregion Private functions.		
	}
}
