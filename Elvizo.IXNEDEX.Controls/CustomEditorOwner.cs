/*
 * Lets Infragistics editors embedded in an UltraTree read per-node settings from an
 * ExtendedNodeInfo stored in the node's Tag. Any context that is not an UltraTreeNode is passed to
 * the base owner. The abstract base answers the required members with fixed values: no design
 * mode, and null for the editor, the value and the editor element. The concrete owner adds the
 * node's data type and extended info, supplies no mask for tree nodes and never resolves an
 * appearance.
 */
using System;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Gives fixed answers for the abstract owner members, so a subclass only overrides what it
    /// needs.
    /// </summary>
    public abstract class CustomEditorOwnerBase : EmbeddableEditorOwnerBase
    {
        #region [ Public Methods ]
        public override bool DesignMode
        {
            get
            {
                return false;
            }
        }

        public override EmbeddableEditorBase GetEditor(object ownerContext)
        {
            return null;
        }

        public override object GetValue(object ownerContext)
        {
            return null;
        }

        public override EmbeddableUIElementBase GetEditorElement(object ownerContext)
        {
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Filter an owner for specified type of data and supply return information 
    /// </summary>
    public class CustomEditorOwner : CustomEditorOwnerBase
    {
        #region [ Constructor ]
        public CustomEditorOwner()
        {

        }
        #endregion

        #region [ Public Methods ]
        /// <summary>
        /// The type comes from the node's ExtendedNodeInfo. A node whose Tag is anything else, for
        /// example a plain string or null, reports typeof(string).
        /// </summary>
        public override Type GetDataType(object ownerContext)
        {
            UltraTreeNode node = ownerContext as UltraTreeNode;
            if (node == null)
            {
                return base.GetDataType(ownerContext);
            }

            ExtendedNodeInfo info = node.Tag as ExtendedNodeInfo;
            return info != null ? info.DataType : typeof(string);
        }

        public override bool GetMaskInfo(object ownerContext, out string mask, out UltraWinMaskedEdit.MaskMode dataMode, out UltraWinMaskedEdit.MaskMode displayMode, out UltraWinMaskedEdit.MaskMode clipMode)
        {
            // These defaults are set first because out parameters must be assigned on every path.
            // They give raw data and clipboard values, with literals shown on screen.
            dataMode = UltraWinMaskedEdit.MaskMode.Raw;
            clipMode = UltraWinMaskedEdit.MaskMode.Raw;
            displayMode = UltraWinMaskedEdit.MaskMode.IncludeLiterals;

            UltraTreeNode node = ownerContext as UltraTreeNode;
            if (node == null)
            {
                // For a non-node context, the base call overwrites all four out values, including
                // the defaults set above.
                return base.GetMaskInfo(ownerContext, out mask, out dataMode, out displayMode, out clipMode);
            }

            object tag = node.Tag;
            // For tree nodes there is no mask: it is null and false is returned.
            mask = null;

            return false;
        }

        public override bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
        {
            return false;
        }
        /// <summary>
        /// Returns true only when the node's Tag is an ExtendedNodeInfo, and then hands out that
        /// object's own Tag, which may be null. In every other node case, info keeps its incoming
        /// value.
        /// </summary>
        public override bool GetExtendedInfo(Object ownerContext, ref Object info)
        {
            UltraTreeNode node = ownerContext as UltraTreeNode;
            if (node == null)
            {
                return base.GetExtendedInfo(ownerContext, ref info);
            }

            ExtendedNodeInfo customInfo = node.Tag as ExtendedNodeInfo;
            if (customInfo != null)
            {
                info = customInfo.Tag;
                return true;
            }

            return false;
        }
        #endregion
    }
}
