/*
 * Tab control that turns flat mode off and OS theming on when built. Its designer hides FlatMode
 * and SupportThemes from the property grid, so those defaults are not changed there.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;

namespace Elvizo.IXNEDEX.Controls
{
    // Default UltraTabControl is ugly. I want to show it
    // with OS theming.

    [Designer(typeof(TabControlDesigner))]
    public class TabControl : Infragistics.Win.UltraWinTabControl.UltraTabControl
    {
        public TabControl()
        {
            ApplyDefaults();
        }

        /// <summary>
        /// Runs in the constructor, so values set later by the designer or a caller take
        /// precedence.
        /// </summary>
        private void ApplyDefaults()
        {
            UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
            UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
        }

 

    }

    public class TabControlDesigner : Infragistics.Win.UltraWinTabControl.Design.UltraTabControlBaseDesigner
    {
        protected override void PostFilterProperties(IDictionary properties)
        {
            properties.Remove("FlatMode");
            properties.Remove("SupportThemes");
         }
    }

}
