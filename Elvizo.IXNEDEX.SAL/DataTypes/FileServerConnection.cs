/*
 * Holds a file server connection's url, name and id, raising PropertyChanged with a matching
 * property tag whenever one of them is set, and orders connections by name; IsDefault is plain
 * storage that raises no event.
 */
using System;
using Elvizo.IXNEDEX.SAL.Mapping.Data;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class FileServerConnection : IComparable
    {
        internal string _url;
        [NameMapping("url")]
        public string Url
        {
            get { return _url; }
            set
            {
                _url = value;
                // Fires on every assignment, even when the new value equals the old one.
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.url));
            }
        }
        internal string _name;
        [NameMapping("name")]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }
        internal string _id;
        [NameMapping("id")]
        public string Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.id));
            }
        }

        internal bool isDefault;
        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        /// <summary>
        /// Orders by Name with ordinal-insensitive string comparison; a null obj or any other type
        /// throws InvalidCastException, and a null Name here throws NullReferenceException.
        /// </summary>
        public int CompareTo(object obj)
        {
            FileServerConnection sortResourceSetting = obj as FileServerConnection;
            if (sortResourceSetting != null)
                return Name.CompareTo(sortResourceSetting.Name);
            else
                throw new InvalidCastException("Object to compare to was not a FileServerConnection");
        }

        public event PropertyEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            // With no subscribers the notification is simply dropped.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }
}
