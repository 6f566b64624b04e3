using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface. Facilitates sorting for ListViews.

    /// </summary>

    internal class ListViewColumnSorter : System.Collections.Generic.IComparer<ListViewItem>
    {
        /// <summary>
        /// Specifies the column to be sorted
        /// </summary>
        public enum DataTypeToSort { String, Number, Date };

        #region Member Variable
        private int columnToSort;
        private SortOrder orderOfSort;
        /// <summary>
        /// Only stored and returned; Compare always uses the column index.
        /// </summary>
        private string columnName;
        private DataTypeToSort dataTypeToSort;

        //Case insensitive comparer object
        private System.Collections.CaseInsensitiveComparer objectCompare;
        #endregion

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewColumnSorter()
        {
            columnToSort = 0;
            orderOfSort = SortOrder.None;
            dataTypeToSort = DataTypeToSort.String;
            objectCompare = new System.Collections.CaseInsensitiveComparer();
        }

        #region IComparer Members
        /// <summary>
        /// This method is inherited from the 'IComparer' interface. 

        /// It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns></returns>
        public int Compare(ListViewItem x, ListViewItem y) 
        {
            // Stays 0 for the None order, so with SortOrder.None every pair counts as equal.
            int compareValue=0;
            ListViewItem lvix, lviy;

            // Cast the objects to be compared to ListViewItem objects

            lvix=x; 
            lviy=y;

            // Perform the selected comparison

            switch(dataTypeToSort)
            {

                case DataTypeToSort.String:
                    // Text is compared without case according to the current culture.
                    compareValue = objectCompare.Compare(lvix.SubItems[columnToSort].Text, lviy.SubItems[columnToSort].Text);
                    break;
                case DataTypeToSort.Date:

                    // Throws FormatException if a cell holds text that does not parse as a date in
                    // the current culture.
                    DateTime dx= System.DateTime.Parse(lvix.SubItems[columnToSort].Text);
                    DateTime dy= System.DateTime.Parse(lviy.SubItems[columnToSort].Text);
                    compareValue=System.DateTime.Compare(dx, dy);
                    break;
                case DataTypeToSort.Number:

                    // Numbers must be whole and not negative; an empty, negative or decimal cell
                    // makes ToUInt64 throw.
                    ulong ux=System.Convert.ToUInt64(lvix.SubItems[columnToSort].Text);
                    ulong uy= System.Convert.ToUInt64(lviy.SubItems[columnToSort].Text);
                    compareValue = (objectCompare.Compare(ux, uy));
                    break;
                default:
                    compareValue = objectCompare.Compare(lvix.SubItems[columnToSort].Text, lviy.SubItems[columnToSort].Text);
                    break;
            }

            // Calculate correct return value based on object comparison

            if (orderOfSort == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result 
                compareValue = -compareValue;
            }
            else if(orderOfSort==SortOrder.None)
                compareValue=0;

            return compareValue;
        }
        #endregion

        #region Various Getters and Setters

        /// <summary>
		/// This is the numeric index of the column to be sorted.

		/// </summary>

        public int SortColumnIndex
        {
            set
            {
                columnToSort = value;
            }
            get
            {
                return columnToSort;
            }
        }

        /// <summary>
        /// This is the name of the column to be sorted.
        /// </summary>
        public string SortColumnName
        {
            get
            {
                return columnName;
            }
            set
            {
                columnName = value;
            }
        }

        /// <summary>
		/// This is the order in which to sort.

		/// </summary>

        public SortOrder Order
        {
            set
            {
                orderOfSort = value;
            }
            get
            {
                return orderOfSort;
            }
        }

        /// <summary>
        /// This is the DataType of the column according to which sorting has to be done.
        /// </summary>
        public DataTypeToSort DataType
        {
            get
            {
                return dataTypeToSort;
            }
            set
            {
                dataTypeToSort = value;
            }
        }

        #endregion

        
    }
}
