/*
 * Square label for a BorderTable: ApplyTheme, run by the constructor, fixes the size at 16 by 16
 * and colours it from the shared Theme's Button settings.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace Elvizo.IXNEDEX.Controls
{
	///	<summary>
	///	Square appearance for use in a BorderTable control
	/// </summary>
	public class Square : UltraLabel, IThemeable
	{
		public Square()
		{
		    ApplyTheme();
		}

        public void ApplyTheme()
        {
            // GetTheme loads the built-in theme once and returns that shared instance, so calling
            // ApplyTheme again picks up values from a later LoadTheme.
            Theme theme = Theme.GetTheme();
            UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            Infragistics.Win.Appearance square= new Infragistics.Win.Appearance();
            square.BackColor = (Color) theme.ControlProperty("Button", "BackColor");
            square.BorderColor = (Color) theme.ControlProperty("Button", "BorderColor");
            this.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.BorderStyleOuter= Infragistics.Win.UIElementBorderStyle.None;
            this.Size= new System.Drawing.Size(16, 16);
            UseOsThemes= Infragistics.Win.DefaultableBoolean.False;
            Appearance = square;
        }
	}
}
