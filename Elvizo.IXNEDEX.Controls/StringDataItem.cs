using System;
using System.Collections;
using System.Windows.Forms;

namespace Elvizo.IXNEDEX.Controls
{   
    ///<summary>
    ///This Class allows us to store a StringDataItem. Common uses are StringDataItem used
    ///for validation lists. Validation list are collections of StringDataItem
    ///e.g. ValueList or ComboBoxList and so on.
    ///</summary>

    public class StringDataItemComparer: IComparer 
    {
		/// <summary>
		/// Null items sort before any item, and two nulls are equal. An argument that is not a
		/// StringDataItem throws InvalidCastException.
		/// </summary>
		public int Compare( Object x, Object y ) 
		{
			StringDataItem stringx = (StringDataItem) x;
			StringDataItem stringy = (StringDataItem) y;

			if ( stringx == null && stringy == null )
			{
				return 0;
			}
			if ( stringx == null )
			{
				return -1;
			}
			if ( stringy == null )
			{
				return 1;
			}
			return stringx.CompareTo(stringy);    
	
		}
	}

    /// <summary>
    /// Items sort by Value only; ColumnName plays no part in ordering.
    /// </summary>
    public class StringDataItem: IComparable
    {
        private string itemValue;
        private string columnName;

        public StringDataItem()
        {  
        }

        ///<summary>
		///Gets/sets the value of the StringDataItem, can be left null.
		///</summary>
		public string Value 
		{
            get
            {
                return itemValue;
            }
		    set
            {
                itemValue = value;
            }
		}

		///<summary>
		///Gets/sets the columnName of the StringDataItem, can be left null.
		///</summary>
		public string ColumnName 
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

		public int CompareTo(Object obj) 
		{    
			StringDataItem compObject = (StringDataItem) obj;

			// A null argument makes this item sort first.
			if ( compObject == null )
			{
				return -1;
			}
			// String.Compare is culture-sensitive. A null Value sorts before any non-null Value,
			// and two null Values compare equal.
			return String.Compare(Value, compObject.Value); 
		}
    }
}
