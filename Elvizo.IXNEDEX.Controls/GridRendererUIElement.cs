/*
 * Draws one embedded table inside a tree node: each row of the owner's string[,] extended info
 * becomes a line of two text elements, with a vertical divider, row separators and a border drawn
 * by hand. Column widths come from ColumnWidths, which GridRenderer.GetEmbeddableElement sets from
 * its editor. Each element measures itself against the static GridRenderer.firstGrid: its right
 * edge is pulled in to match that element's, and leftIndent shifts the second column and the
 * divider left by the extra indent, so tables on deeper nodes line up with the first one.
 */
using System;
using System.Drawing;
using Infragistics.Win;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// EmbeddableUIElementBase-derived class used to display rows of text in two columns.
    /// </summary>
    public class GridRendererUIElement : EmbeddableUIElementBase
    {
        #region Private Variables

        private int[] colWidths;
        /// <summary>
        /// Distance between this element's inner left edge and that of firstGrid.
        /// PositionChildElements computes it and DrawForeground reuses it, so positioning has to
        /// run before drawing.
        /// </summary>
        private int leftIndent;

        Theme theme = Theme.GetTheme();
        #endregion // Private Variables

        #region Constructor

        public GridRendererUIElement(UIElement parentElement,
                                            EmbeddableEditorOwnerBase owner,
                                            EmbeddableEditorBase editor,
                                            object ownerContext)
            : base(parentElement, owner, editor, ownerContext, true, true, true, false)
        {
        }

        #endregion // Constructor

        #region Positioning

        /// <summary>
        /// Positions the child elements of the this element.
        /// </summary>
        protected override void PositionChildElements()
        {
            Rectangle insideBorders = RectInsideBorders;
            UIElementsCollection oldElements = this.ChildElements;
            // The old children are set aside and the collection is cleared so ChildElements starts
            // empty; GetTextUIElement recycles text elements from the old set.
            this.childElementsCollection = null;

            // Shrinks the width so the inner right edge matches firstGrid's: an inner right of 400
            // against firstGrid's 380 removes 20 pixels. firstGrid must already be set, which
            // GetEmbeddableElement does when it creates an element.
            int rightEdgeOffset = RectInsideBorders.Right - GridRenderer.firstGrid.RectInsideBorders.Right;
            this.rectValue.Size = new Size(rectValue.Width - rightEdgeOffset,  rectValue.Height);

            this.leftIndent = RectInsideBorders.Left - GridRenderer.firstGrid.RectInsideBorders.Left;

            // get the owners context and data
            object data = null;
            if (!this.Owner.GetExtendedInfo(this.OwnerContext, ref data))
            {
                // Missing or non-string[,] data throws here, whereas GetSize returns an empty size
                // and DrawForeground returns early.
                throw new Exception("GetExtendedInfo did not return the required information.");
            }

            string[,] extendedInfo = data as string[,];
            if (extendedInfo == null)
            {
                throw new Exception("GetExtendedInfo returned invalid information.");
            }

            int top = insideBorders.Top;
            // One pass per row, ROW_HEIGHT pixels apart. Only columns 0 and 1 are read, so the
            // array needs at least two columns and ColumnWidths at least two entries.
            for (int ix=0;ix<extendedInfo.GetLength(0);++ix)
            {
                int left = insideBorders.Left + 2;

                if (extendedInfo[ix,0] != null)
                {
                    TextUIElement textElement = GetTextUIElement(oldElements, extendedInfo[ix, 0].ToString());

                    textElement.Rect = new Rectangle(left, top, this.ColumnWidths[0], GridRenderer.ROW_HEIGHT);
                    textElement.TextHAlign = HAlign.Left;
                    textElement.TextVAlign = VAlign.Middle;
                    this.ChildElements.Add(textElement);
                }

                // The left position advances even when column 0 is null, so column 1 stays
                // aligned. With ColumnWidths[0] of 150 and firstGrid's inner left at 20, column 1
                // starts at 20+2+150+2 = 174; an element whose inner left is 36 has leftIndent 16
                // and also lands at 36+2+150-16+2 = 174.
                left += this.ColumnWidths[0] - leftIndent;
                left += 2;

                if (extendedInfo[ix, 1] != null)
                {
                    TextUIElement textElement = GetTextUIElement(oldElements, extendedInfo[ix, 1].ToString());

                    textElement.Rect = new Rectangle(left, top, this.ColumnWidths[1], GridRenderer.ROW_HEIGHT);
                    textElement.TextHAlign = HAlign.Left;
                    textElement.TextVAlign = VAlign.Middle;
                    this.ChildElements.Add(textElement);
                }

                top += GridRenderer.ROW_HEIGHT;
            }
        }

        /// <summary>
        /// Called by the UIElement base class to initialize the appearances of the element.
        /// </summary>
        /// <param name="appearance">The AppearanceData that is to be initialized.</param>
        /// <param name="requestedPropFlags">The properties that need to be initialized.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags)
        {
            // set the custom app settings here so the named appearance layers will override the defaults

            if ((requestedPropFlags & AppearancePropFlags.FontData) == AppearancePropFlags.FontData)
            {
                // Only the point size of the theme's default font is applied, and the cast needs
                // that property to hold a Font.
                Font appFont = (Font)theme.ControlProperty("Default", "Font");
                {
                    appearance.FontData.SizeInPoints = appFont.SizeInPoints;
                }
                // Clearing the flag means the owner's ResolveAppearance below is not asked for
                // font data, so this size stands.
                requestedPropFlags &= ~AppearancePropFlags.FontData;
            }

            // have the owners resolve the appearance - note that we do this after setting the defaults
            // that we want in case the owner requests the same properties
            this.Owner.ResolveAppearance(this.OwnerContext, ref appearance, ref requestedPropFlags, EmbeddableEditorArea.Default, this.IsMouseOverElement);
        }

        /// <summary>
        /// No built-in border is drawn; DrawBorders draws the four edges itself.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return UIElementBorderStyle.None;
            }
        }

        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            AppearanceData appearance = new AppearanceData();
            AppearancePropFlags requestedProps = AppearancePropFlags.BorderColor;
            InitAppearance(ref appearance, ref requestedProps);

            Rectangle inside = RectInsideBorders;
            Pen pen = new Pen(appearance.BorderColor);

            // the first column's width - the global GridRenderer element's width - makes the widths equal
            int left = inside.Left + this.ColumnWidths[0] - leftIndent;
            // The divider lands at inside.Left + ColumnWidths[0] - leftIndent + 1, three pixels
            // left of where column 1's text starts, so it sits at the same x on every aligned
            // table.
            left += 1;
            Point start = new Point(left, inside.Top);
            Point end = new Point(left, inside.Bottom);
            drawParams.Graphics.DrawLine(pen, start, end);

            object data = null;
            this.Owner.GetExtendedInfo(this.OwnerContext, ref data);
            string[,] extendedInfo = data as string[,];
            // With no data or a single row there are no separators to draw, and the method returns
            // before the base draw call.
            if (extendedInfo == null || extendedInfo.GetLength(0) == 1)
            {
                return;
            }

            int top = inside.Top + GridRenderer.ROW_HEIGHT;
            // For n rows, n-1 horizontal separators are drawn at multiples of ROW_HEIGHT below the
            // top; 3 rows give lines at top+19 and top+38.
            for (int ix = 0; ix < extendedInfo.GetLength(0) - 1; ++ix)
            {
                start = new Point(inside.Left, top);
                end = new Point(inside.Right, top);
                drawParams.Graphics.DrawLine(pen, start, end);

                top += GridRenderer.ROW_HEIGHT;
            }

            base.DrawForeground(ref drawParams);
        }

        /// <summary>
        /// Draws the four edges of RectInsideBorders in the resolved border colour; the right line
        /// at Left+Width has the same x as inside.Right.
        /// </summary>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
            // retrieve the appearance
            AppearanceData appearance = new AppearanceData();
            AppearancePropFlags requestedProps = AppearancePropFlags.BorderColor;

            InitAppearance(ref appearance, ref requestedProps);
            Rectangle inside = this.RectInsideBorders;
            Pen pen = new Pen(appearance.BorderColor);

            // draw left
            int right = inside.Left;
            Point start = new Point(right, inside.Top);
            Point end = new Point(right, inside.Bottom);
            drawParams.Graphics.DrawLine(pen, start, end);

            // draw right
            right = inside.Left + inside.Width;
            start = new Point(right, inside.Top);
            end = new Point(right, inside.Bottom);
            drawParams.Graphics.DrawLine(pen, start, end);

            // draw top
            int top = inside.Top;
            start = new Point(inside.Left, top);
            end = new Point(inside.Right, top);
            drawParams.Graphics.DrawLine(pen, start, end);

            // draw bottom
            int bot = inside.Bottom;
            start = new Point(inside.Left, bot);
            end = new Point(inside.Right, bot);
            drawParams.Graphics.DrawLine(pen, start, end);
        }

        protected override bool DrawsFocusRect
        {
            get
            {
                return this.Owner.ShouldDrawFocus(this.OwnerContext);
            }
        }

        public int[] ColumnWidths
        {
            get
            {
                return this.colWidths;
            }
            set
            {
                this.colWidths = value;
            }
        }

        TextUIElement GetTextUIElement(UIElementsCollection oldElements, string text)
        {
            // Takes a TextUIElement left over from the previous layout when one exists and only
            // updates its text; otherwise it creates a new one parented to this element.
            TextUIElement textUIElement = (TextUIElement)UIElement.ExtractExistingElement((System.Collections.ArrayList)oldElements, typeof(TextUIElement), true);
            if (textUIElement != null)
            {
                textUIElement.Text = text;
            }
            else
            {
                textUIElement = new TextUIElement(this, text);
            }

            return textUIElement;
        }
        #endregion // Positioning
    }
}
