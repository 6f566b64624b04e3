using System.Collections.Generic;
using Infragistics.Win.UltraWinEditors;
using System.Collections;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// This component removes some design properties from the NumericEditor control

    /// so as to not confuse the users.

    /// </summary>

    public class NumericEditorDesigner : UltraNumericEditorDesigner
    {
        #region NumericEditorDesigner

        /// <summary>
        /// This method removes the properties that needs to be hidden from the numeric editor designer. See Base class 

        /// for more information.
        /// </summary>
        protected override void PostFilterProperties(IDictionary properties)
        {
            // Hides the flat-mode and theme settings that ApplyDefaults already fixes, so the
            // designer cannot change them.
            properties.Remove("FlatMode");
            properties.Remove("SupportThemes");
        }
        #endregion

    }
}
