/*
 * Gives the Infragistics status bar a soft inset border, with OS theming on and flat mode off. Its
 * designer hides the FlatMode and SupportThemes properties, so the property grid no longer offers
 * them.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;

namespace Elvizo.IXNEDEX.Controls
{
    // Default UltraStatusBar is ugly. Show it with an inset border and with OS theming.

    
    [Designer(typeof(StatusBarDesigner))]
    public class StatusBar : Infragistics.Win.UltraWinStatusBar.UltraStatusBar
    {
        public StatusBar()
        {
            ApplyDefaults();
        }

        private void ApplyDefaults()
        {
            UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
        }

    }

    public class StatusBarDesigner : Infragistics.Win.UltraControlDesigner
    {
        /// <summary>
        /// Removes these names from the dictionary of properties the designer shows; a name that is
        /// not there is simply left out.
        /// </summary>
        protected override void PostFilterProperties(IDictionary properties)
        {
            properties.Remove("FlatMode");
            properties.Remove("SupportThemes");
        }

    }
}
