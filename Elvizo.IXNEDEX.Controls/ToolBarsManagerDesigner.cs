using System.Collections.Generic;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolbars.Design;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// UltraToolbarsManager TypeDescriptors used on UltraWinToolbar designer.
    /// </summary>
    public class ToolBarsManagerDesigner : UltraToolbarsManagerDesigner
    {
		#region Constructor
        /// <summary>
        /// Creates a ToolBarsManagerDesigner class.
        /// </summary>
        public ToolBarsManagerDesigner()
        {
        } 
		#endregion

        #region Methods
        /// <summary>
        /// Filters TypeDescriptors to present only those that
        /// are applicable to the ToolBarsManager
        /// </summary>
        /// <param name="properties">Collection of TypeDescriptors</param>
        protected override void PostFilterProperties(System.Collections.IDictionary properties)
        {
            // These properties are removed from the designer property grid because ApplyDefaults
            // in ToolBarsManager already fixes flat mode and theming.
            properties.Remove("FlatMode");
            properties.Remove("SupportThemes");
        } 
        #endregion
   }
}
