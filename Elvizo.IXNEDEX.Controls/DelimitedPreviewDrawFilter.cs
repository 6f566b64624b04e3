/*
 * Custom drawing for the delimited preview grid. Cells skip their default borders and instead get
 * one solid right border after they are drawn, which marks the field boundaries. Every other
 * element has its focus drawing suppressed.
 */
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Elvizo.IXNEDEX.Controls
{
    public class DelimitedPreviewDrawFilter : IUIElementDrawFilter
    {
        #region IUIElementDrawFilter Members

        public bool DrawElement(Infragistics.Win.DrawPhase drawPhase, ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            switch (drawPhase)
            {
                // Returning true in a Before phase skips the default drawing for that phase.
                // GetPhasesToFilter decides which phases reach this method for each element.
                case DrawPhase.BeforeDrawFocus:
                    return true;
                case DrawPhase.BeforeDrawBorders:
                    return true;
                case DrawPhase.AfterDrawElement:
                    // The cast holds because only CellUIElement instances are given
                    // AfterDrawElement by GetPhasesToFilter. Inflate(rect, 0, 1) adds one pixel
                    // above and below, so a 20-pixel-high cell gets a 22-pixel line that meets the
                    // lines of the rows above and below.
                    CellUIElement cellUI = (CellUIElement)drawParams.Element;

                    // Draw border right for hilight
                    drawParams.DrawBorders(UIElementBorderStyle.Solid, System.Windows.Forms.Border3DSide.Right, System.Drawing.Rectangle.Inflate(cellUI.Rect, 0, 1));
                    return true;
                default:
                    return false;
            }
        }

        public Infragistics.Win.DrawPhase GetPhasesToFilter(ref Infragistics.Win.UIElementDrawParams drawParams)
        {
            // Cells get the border and after-draw phases. Every other element gets only the focus
            // phase, which DrawElement cancels.
            if (drawParams.Element is CellUIElement)
                return DrawPhase.AfterDrawElement |
                    DrawPhase.BeforeDrawBorders;
            else
                return DrawPhase.BeforeDrawFocus;
        }

        #endregion IUIElementDrawFilter Members

    }
}
