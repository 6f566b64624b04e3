/*
 * Gives an explorer bar a non-flat, OS-themed XP look from construction onward, and pairs it with
 * a designer that hides two properties at design time.
 */
using System.Collections.Generic;
using System.ComponentModel;

using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;

namespace Elvizo.IXNEDEX.Controls
{
    [Designer(typeof(ExplorerBarDesigner))]
    public class ExplorerBar : UltraExplorerBar
    {
        public ExplorerBar()
        {
            this.ApplyDefaults();
        }

        /// <summary>
        /// Called by the constructor, so each new instance starts with these values; calling it
        /// again resets only these four settings.
        /// </summary>
        public void ApplyDefaults()
        {
            // Non-Default Properties
            this.UseFlatMode = DefaultableBoolean.False;
            this.UseOsThemes = DefaultableBoolean.True;
            this.ViewStyle = UltraExplorerBarViewStyle.XP;

            this.GroupSettings.BorderStyleItemArea = UIElementBorderStyle.Solid;
        }
    }

    public class ExplorerBarDesigner : UltraExplorerBarDesigner
    {
        /// <summary>
        /// IDictionary.Remove leaves the dictionary unchanged if a key is absent, so neither
        /// removal throws.
        /// </summary>
        protected override void PostFilterProperties(System.Collections.IDictionary properties)
        {
            // Removed properties, these will usually not be changed at design-time
            properties.Remove("FlatMode");
            properties.Remove("SupportThemes");
        }
    }
}
