/*
 * Extends the Infragistics UltraGrid with default appearance settings, hit testing by coordinates,
 * and double-click events that report the row and the cell column that were hit. A double click is
 * resolved by walking up from the last UI element the mouse entered to its row element and then
 * its cell element. The row event is raised first, and the cell event follows only when a cell is
 * also found. The active row is compared before and after the base change so that ActiveRowChanged
 * fires only on a real change. A custom designer removes two properties from the design-time
 * property list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.Design;

namespace Elvizo.IXNEDEX.Controls
{
    #region Grid Events
    
    /// <summary>
    /// Carries the index of the row hit by a double click, taken from the grid row's Index.
    /// </summary>
    public class RowDoubleClickEventArgs : EventArgs
    {
        int rowIndex;

        public RowDoubleClickEventArgs(int RowIndex)
        {
            this.rowIndex = RowIndex;
        }
        public int RowIndex
        {
            get { return this.rowIndex; }
        }

        #endregion
    
    }

    /// <summary>
    /// Carries only the column index of the double-clicked cell; the row is reported separately
    /// through RowDoubleClickEventArgs, which is raised just before.
    /// </summary>
    public class CellDoubleClickEventArgs : EventArgs
    {
        int columnIndex;

        public CellDoubleClickEventArgs(int ColumnIndex)
        {
            this.columnIndex = ColumnIndex;
        }

        public int ColumnIndex
        {
            get { return this.columnIndex; }
        }
     }

    /// <summary>
    /// Defaults are applied both in the constructor and in EndInit, so settings made during
    /// initialization, such as DisplayGridLines, are taken into account.
    /// </summary>
    [Designer(typeof(GridDesigner))]
    public class Grid : UltraGrid, ISupportInitialize
    {
        public delegate void RowDoubleClickedEventHandler(object sender, RowDoubleClickEventArgs e);
        public delegate void CellDoubleClickedEventHandler(object sender, CellDoubleClickEventArgs e);

        public event RowDoubleClickedEventHandler RowDoubleClicked;
        public event CellDoubleClickedEventHandler CellDoubleClicked;
        public event EventHandler ActiveRowChanged;

        /// <summary>
        /// Passed unchanged into every HitTestInfo; the constructor is the only place it is set,
        /// and it is set to false.
        /// </summary>
        readonly bool header;
        bool displayGridLines = true;

        /// <summary>
        /// Creates the grid with its default appearance.
        /// </summary>
        public Grid()
        {
            if (!this.DesignMode)
            {
                ApplyDefaults();
            }
            this.AllowDrop = true;

            this.header = false;
            this.DoubleClick += new System.EventHandler(this.Grid_DoubleClick);
        }

        protected override bool OnActiveRowChange(
            UltraGridRow newActiveRow, bool scrollIntoView)
        {
            // The event fires after the base class changes the row, and only if the row changed.
            UltraGridRow oldActiveRow = this.ActiveRow;
            bool result = base.OnActiveRowChange(newActiveRow, scrollIntoView);

            // Comparing against the row captured before the base call suppresses the event when
            // the active row ends up the same as before; the base result is returned unchanged
            // either way.
            if (ActiveRowChanged != null && this.ActiveRow != oldActiveRow)
                ActiveRowChanged(this, new EventArgs());

            return result;
        }

        void ApplyDefaults()
        {
            this.UseFlatMode = DefaultableBoolean.False;
            this.UseOsThemes = DefaultableBoolean.True;

            // Only the false case is handled: row borders take the window color so the lines blend
            // into the background, and when the value is true the existing row appearance is left
            // alone.
            if (!this.DisplayGridLines)
            {
                Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                appearance.BorderColor = SystemColors.Window;
                this.DisplayLayout.Override.RowAppearance = appearance;
            }
        }

        #region ISupportInitialize Members
        public void BeginInit()
        {
        }

        /// <summary>
        /// Reapplies the defaults once initialization ends, so a DisplayGridLines value set between
        /// BeginInit and EndInit is honored.
        /// </summary>
        public void EndInit()
        {
            ApplyDefaults();
        }
        #endregion

        public void ShowRowSelector()
        {
            this.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
        }

        public void HideRowSelector()
        {
            this.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
        }

        public void HideVerticalSplitter()
        {
            // Limiting the layout to a single column scroll region keeps the grid from being split
            // into side-by-side regions.
            this.DisplayLayout.MaxColScrollRegions = 1;
        }

        public void HideHorizontalSplitter()
        {
            this.DisplayLayout.MaxRowScrollRegions = 1;
        }

        public void AddColumnHeaderCheckBoxes()
        {
            // Only one creation filter can be installed, so this succeeds at most once; a second
            // call, or a call after some other filter was set, throws.
            if (this.CreationFilter != null)
                throw new Exception("CreationFilter already set!");

            ColumnHeaderCheckBox_CreationFilter cf =
                new ColumnHeaderCheckBox_CreationFilter(this);
            
            this.CreationFilter = cf;
        }

        /// <summary>
        /// HitTest - Exposes logic to details the part of the grid associated with a set
        /// of grid coordinates
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public Elvizo.IXNEDEX.Controls.HitTestInfo HitTest(int x, int y)
        {
            // Both indexes stay -1 unless the point lies inside a cell, even when a row or column
            // context is found, so callers must check for -1.
            int rowIdx = -1;
            int colIdx = -1;

            Elvizo.IXNEDEX.Controls.HitTestInfo info = null;

            // ask underlying grid's layout where point belongs
            UIElement element = DisplayLayout.UIElement.ElementFromPoint(new Point(x, y));

            if (element != null)
            {
                // look for affiliated column
                UltraGridRow row =
                    element.GetContext(typeof(UltraGridRow)) as UltraGridRow;

                UltraGridColumn col =
                    element.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;

                UltraGridCell cell =
                    element.GetContext(typeof(UltraGridCell)) as UltraGridCell;

                if (cell != null)
                {
                    rowIdx = cell.Row.Index;
                    colIdx = cell.Column.Index;
                }

                // An info object is built whenever some element lies under the point; null is
                // returned only when no element is found there.
                info = new Elvizo.IXNEDEX.Controls.HitTestInfo(rowIdx, colIdx, cell, row, col, header);
            }

            return info;
        }

        /// <summary>
        /// HitTest - Exposes logic to details the part of the grid associated with a
        /// point
        /// </summary>
        /// <param name="point"></param>
        public Elvizo.IXNEDEX.Controls.HitTestInfo HitTest(Point point)
        {
            return HitTest(point.X, point.Y);
        }

        [Description("Display a line between each row (for the first band)"),
        Category("Appearance"), DefaultValue(true)]
        public virtual bool DisplayGridLines
        {
            get { return this.displayGridLines;  }
            set
            {
                if (!value)
                {
                    Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                    appearance.BorderColor = SystemColors.Window;
                    this.DisplayLayout.Override.RowAppearance = appearance;
                }
                displayGridLines = value;
            }
        }

        private void Grid_DoubleClick(object sender, System.EventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;

            // The last element the mouse entered stands in for the clicked element, because the
            // DoubleClick event's EventArgs carries no coordinates.
            UIElement lastElement = grid.DisplayLayout.UIElement.LastElementEntered;

            if (lastElement == null)
                return;

            RowUIElement rowElement;

            // The element hit may be the row element itself or a child of it, such as a cell, so
            // the ancestor chain is searched when it is not a row.
            if (lastElement is RowUIElement)
                rowElement = (RowUIElement)lastElement;
            else
                rowElement = (RowUIElement)lastElement.GetAncestor(typeof(RowUIElement));
            
            if (rowElement == null)
                return;

            UltraGridRow row = 
                (UltraGridRow)rowElement.GetContext(typeof(UltraGridRow));

            if (row == null)
                return;

            // Ignore if mouse is over a column and not on the row header
            Point mousePos = grid.PointToClient(System.Windows.Forms.Control.MousePosition);

            // An adjustable element under the mouse means the double click landed on something
            // that can be dragged to resize, so neither the row event nor the cell event is
            // raised.
            if (lastElement.AdjustableElementFromPoint(mousePos) != null)
                return;

            // The row event fires before the cell lookup, so a double click on a part of the row
            // that is not a cell still reports the row.
            OnRowDoubleClicked(new RowDoubleClickEventArgs(row.Index));

            CellUIElement cellElement;

            if (lastElement is CellUIElement)
                cellElement = (CellUIElement)lastElement;
            else
                cellElement = (CellUIElement)lastElement.GetAncestor(typeof(CellUIElement));

            if (cellElement == null)
                return;

            UltraGridCell ultraGridCell =
                (UltraGridCell)cellElement.GetContext(typeof(UltraGridCell));

            if (ultraGridCell == null)
                return;

            // Ignore when mouse is over the cell boundary 
            Point mousePosition = grid.PointToClient(System.Windows.Forms.Control.MousePosition);

            if (lastElement.AdjustableElementFromPoint(mousePosition) != null)
                return;

            // Only the column index is reported; a handler that also needs the row relies on the
            // RowDoubleClicked event raised just before.
            OnCellDoubleClicked(new CellDoubleClickEventArgs(ultraGridCell.Column.Index));
        }

        /// <summary>
        /// Raises the <see cref="RowDoubleClicked"/> event.
        /// </summary>
        /// <param name="e">Contains event data</param>
        private void OnRowDoubleClicked(RowDoubleClickEventArgs e)
        {
            if (this.RowDoubleClicked != null)
                this.RowDoubleClicked(this, e);
        }

        /// <summary>
        /// Raises the <see cref="CellDoubleClicked"/> event.
        /// </summary>
        /// <param name="e">Contains event data.</param>
        private void OnCellDoubleClicked(CellDoubleClickEventArgs e)
        {
            if (this.CellDoubleClicked != null)
                this.CellDoubleClicked(this, e);
        }

    }

    /// <summary>
    /// Designer for the grid that hides the flat mode and theme properties.
    /// </summary>
    public class GridDesigner : UltraGridDesigner
    {
        #region Methods

        /// <summary>
        /// Removing these keys from the dictionary keeps both properties out of the designer's
        /// property list for this grid.
        /// </summary>
        protected override void PostFilterProperties(IDictionary properties)
        {
            properties.Remove("FlatMode");
            properties.Remove("SupportThemes");
        }

        #endregion Methods
    }
}
