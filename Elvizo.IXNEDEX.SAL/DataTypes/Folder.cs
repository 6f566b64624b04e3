/*
 * Folder node of a tree: items holds the child folders, and each property setter raises this
 * class's PropertyChanged with the matching property tag. The setters for plain values raise the
 * event even when the value does not change, while items raises it only when a different
 * collection object is assigned. Changes made inside the items collection are not observed,
 * because nothing here subscribes to its FolderCollectionChanged.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;


namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    using System.Xml.Serialization;

    public class Folder
    {
        /// <summary>
        /// These fields are internal, so code in this assembly can set them directly without
        /// raising PropertyChanged.
        /// </summary>
        internal string _ID;
        internal bool _deleteable;
        internal bool _editable;
        internal string _icon;
        internal FolderCollection _items;
        internal string _label;

        public string ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.ID));
            }
        }

        public bool deleteable
        {
            get
            {
                return this._deleteable;
            }
            set
            {
                this._deleteable = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.deleteable));
            }
        }

        public bool editable
        {
            get
            {
                return this._editable;
            }
            set
            {
                this._editable = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.editable));
            }
        }

        public string icon
        {
            get
            {
                return this._icon;
            }
            set
            {
                this._icon = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.icon));
            }
        }

        public FolderCollection items
        {
            get
            {
                return this._items;
            }
            set
            {
                // This is a reference comparison, so assigning the same collection again, or
                // changing the contents of the existing one, raises nothing.
                if (this._items != value)
                {
                    this._items = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.items));
                }
            }
        }

        public string label
        {
            get
            {
                return this._label;
            }
            set
            {
                this._label = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.label));
            }
        }

        public event PropertyEventHandler PropertyChanged;

        public Folder()
        {
        }

        /// <summary>
        /// Protected so that subclasses such as FolderItem can raise the event for their own
        /// properties. With no subscribers it does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }
    }
}
