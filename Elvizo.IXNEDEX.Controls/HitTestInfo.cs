/*
 * Read-only result of a hit test on an UltraGrid: the row and column indexes, the cell, row and
 * column objects, and whether the hit fell on a column header, all set once by the constructor.
 */
using Infragistics.Win.UltraWinGrid;

namespace Elvizo.IXNEDEX.Controls
{
    public class HitTestInfo
    {

        private int rowIndex;
        private int columnindex;
        private UltraGridCell cell;
        private UltraGridRow row;
        private UltraGridColumn column;
        private bool header;

        public int RowIndex
        {
            get
            {
                return rowIndex;
            }
        }

        public int ColumnIndex
        {
            get
            {
                return columnindex;
            }
        }

        public UltraGridCell Cell
        {
            get
            {
                return cell;
            }
        }

        public UltraGridRow Row
        {
            get
            {
                return row;
            }
        }

        public UltraGridColumn Column
        {
            get
            {
                return column;
            }
        }

        public bool IsColumnHeader
        {
            get
            {
                return header;
            }
        }

        /// <summary>
        /// Stores the values exactly as passed and checks none of them, so any object reference may
        /// be null if the caller passes null.
        /// </summary>
        public HitTestInfo(int rowIndex, int columnindex, UltraGridCell cell, UltraGridRow row, UltraGridColumn column, bool header)
        {
            this.rowIndex = rowIndex;
            this.columnindex = columnindex;
            this.cell = cell;
            this.row = row;
            this.column = column;
            this.header = header;
        }
    }
}
