/*
 * Persistent group of items with display details and model-class details. Each setter stores the
 * value and then reports the change through the inherited OnPropertyChanged with the matching
 * property tag. items reports a change only when a different collection object is assigned, so
 * adding or removing entries inside the existing ItemCollection is not reported here.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;


namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    using System.Xml.Serialization;

    public class Group : PersistentObject
    {
        internal string _icon;

        /// <summary>
        /// Child items of the group. The group does not subscribe to the collection's
        /// ItemCollectionChanged.
        /// </summary>
        internal ItemCollection _items;

        internal string _label;

        /// <summary>
        /// modelAssembly is stored as given here; unlike Item, this class does not rewrite the
        /// assembly name.
        /// </summary>
        internal string _modelAssembly;

        internal string _modelClass;

        internal string _name;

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

        public ItemCollection items
        {
            get
            {
                return this._items;
            }
            set
            {
                // This is a reference comparison only, so assigning an equal but distinct
                // collection still reports a change.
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

        public string modelAssembly
        {
            get
            {
                return this._modelAssembly;
            }
            set
            {
                this._modelAssembly = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.modelAssembly));
            }
        }

        public string modelClass
        {
            get
            {
                return this._modelClass;
            }
            set
            {
                this._modelClass = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.modelClass));
            }
        }

        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }

        public Group()
        {
        }
    }
}
