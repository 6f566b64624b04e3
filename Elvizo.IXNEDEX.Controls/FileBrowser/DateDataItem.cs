/*
 * Holds one date cell for a browser item: the DateTime value and the name of the grid column it
 * belongs to.
 */
using System;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
	public class DateDataItem
    {
        private System.DateTime itemValue;
        private string columnName;

		public DateDataItem()
		{
		}

        public System.DateTime Value
        {
            get { return this.itemValue; }
            set { this.itemValue = value; }
        }

        public string ColumnName
        {
            get { return this.columnName; }
            set { this.columnName = value; }
        }
	}
}
