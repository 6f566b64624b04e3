/*
 * Holds one row of the file browser. Each cell is a typed data item that carries its own column
 * name, alongside a directory flag, a kind and an opaque id. Rows order themselves with every
 * directory ahead of every file, and by name within each group. BrowserDataItemComparer wraps this
 * ordering for sorts that take an IComparer.
 */
using System;
using System.Drawing;

namespace Elvizo.IXNEDEX.Controls.FileBrowser
{
    public class BrowserDataItem : IComparable
    {
        bool isDirectory;
        /// <summary>
        /// Each cell starts as a fresh instance, so GetDataItems can set Value and ColumnName on it
        /// without creating it first.
        /// </summary>
        StringDataItem name = new StringDataItem();
        LongDataItem size = new LongDataItem();
        DateDataItem datemodified = new DateDataItem();
        DateDataItem datecreated = new DateDataItem();
        StringDataItem createdBy = new StringDataItem();
        StringDataItem modifiedBy = new StringDataItem();
        object id;
        itemType type;

        public BrowserDataItem()
        {
            
        }

        public StringDataItem Name
        {
            get { return name; }
            set { name = value; }
        }

        public object Id
        {
            get { return id; }
            set { id = value; }
        }

        public LongDataItem Size
        {
            get { return size; }
            set { size = value; }
        }

        public DateDataItem DateModified
        {
            get { return datemodified; }
            set { datemodified = value; }
        }

        public DateDataItem DateCreated
        {
            get { return datecreated; }
            set { datecreated = value; }
        }

        public bool IsDirectory
        {
            get { return isDirectory; }
            set { isDirectory = value; }
        }
        
        public StringDataItem CreatedBy
        {
            get { return createdBy; }
            set { createdBy = value; }
        }

        public StringDataItem ModifiedBy
        {
            get { return modifiedBy; }
            set { modifiedBy = value; }
        }

        #region IComparable Members

        /// <summary>
		/// This will compare two items and check if both of them are directories or files and 
		/// will sort the items accordingly, directories first.
        /// </summary>
        public int CompareTo(object obj)
        {
            // A null argument passes this cast and is caught below, so this item sorts first; an
            // object of any other type throws InvalidCastException here.
            BrowserDataItem item1 = (BrowserDataItem)obj;

            if(item1==null)
            {
                return -1;
            }

            if(this.IsDirectory && item1.IsDirectory)
            {
                return this.Name.CompareTo(item1.Name);
            }

            // For example, folder "b" against file "a" returns -1 here, so the folder comes first
            // despite its name; two files fall through to the name comparison.
            if(this.IsDirectory && !item1.IsDirectory)
                return -1;
            
            if (!this.IsDirectory && item1.IsDirectory)
                return 1;
            
            return this.Name.CompareTo(item1.Name);

        }

        #endregion

        public itemType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public enum itemType
        {
            Machine = 0,
            DataSource = 1,
            Folder = 3,
            File = 4,
            Mount = 5
        }
    }
}
