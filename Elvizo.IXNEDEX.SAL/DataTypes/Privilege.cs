/*
 * A named privilege stored as a PersistentObject. Setting name raises PropertyChanged and readOnly
 * does not, and ToString returns the name, which is null when unset.
 */
using System.Xml.Serialization;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class Privilege : PersistentObject
    {

        internal string _name;

        public Privilege()
        {

        }

        public string name
        {
            get { return this._name; }
            set { this._name = value; OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name)); }
        }

        public bool readOnly { get; set; }

        public override string ToString()
        {
            return name;
        }
    }

}
