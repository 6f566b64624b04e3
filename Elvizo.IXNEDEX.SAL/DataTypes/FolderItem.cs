/*
 * A folder entry that adds a key and a type string to Folder and raises Folder's PropertyChanged
 * when either is set. The type property is a plain string; the nested FolderItemType enum is not
 * applied to it in this class.
 */
using Elvizo.IXNEDEX.SAL.Mapping.Data;


namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    using System.Xml.Serialization;

    public class FolderItem : Folder
    {
        public enum FolderItemType
        {
            Dataflow,

            ProcessFlow,
        }
        
        internal string _key;

        internal string _type;

        public string key
        {
            get
            {
                return this._key;
            }
            set
            {
                this._key = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.key));
            }
        }

        public string type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.type));
            }
        }

        public FolderItem()
        {
        }
    }
}
