/*
 * Describes one grid column of the file browser: a header name, a value type, a size and an
 * initial sort state, all set by BrowserFileData.GetColumnNames.
 */
using System;
using Infragistics.Win.UltraWinGrid;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    /// <summary>
	/// Represents a column in a Data Browser control.
    /// </summary>
    public class BrowserColumn
    {
        public BrowserColumn()
        {
        }

        public bool sorted;
        public SortIndicator Indicator;

        private string columnName;
        private Type columnType;
        
        /// <summary>
        /// GetColumnNames sets this to 255, 90 and 120 for its three columns.
        /// </summary>
        public int size;

        public string ColumnName
        {
            get { return columnName; }
            set { columnName = value; }
        }

        public Type ColumnType
        {
            get { return columnType; }
            set { columnType = value; }
        }


    }
}
