/*
 * Tabbed MDI manager set up at construction with OS theming, no flat mode and bold text on the
 * active tab. Its designer hides FlatMode and SupportThemes from the property grid.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win;

namespace Elvizo.IXNEDEX.Controls
{
    // Default UltraTabbedMdiManager is ugly. I want to show it
    // with OS theming.
    [Designer(typeof(TabbedMdiManagerDesigner))]
    public class TabbedMdiManager : Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager
    {
        public TabbedMdiManager()
        {
            ApplyDefaults();
        }

        /// <summary>
        /// Public, so callers can run it again to restore these settings; each run assigns a new
        /// Appearance instead of editing the current one.
        /// </summary>
        public void ApplyDefaults()
        {
            UseFlatMode = DefaultableBoolean.False;
            UseOsThemes = DefaultableBoolean.True;
            Infragistics.Win.Appearance appear = new Infragistics.Win.Appearance();
            appear.FontData.BoldAsString = "True";
            TabSettings.ActiveTabAppearance = appear;
        }

 

    }

    public class TabbedMdiManagerDesigner : Infragistics.Win.UltraWinTabbedMdi.Design.UltraTabbedMdiManagerDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            properties.Remove("FlatMode");
            properties.Remove("SupportThemes");
        }
    }
}
