/*
 * Describes a named separator with a numeric type, a string value and a read-only flag. Each of
 * the four setters stores its value and then raises PropertyChanged for that property on every
 * assignment, even an unchanged one.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class Separator
    {
        internal string _nameField;
        internal bool _readOnlyField;
        /// <summary>
        /// A raw int, with no range check here.
        /// </summary>
        internal int _typeField;
        /// <summary>
        /// The backing fields are internal, so code in the same assembly can write them without
        /// raising PropertyChanged.
        /// </summary>
        internal string _valueField;

        public event PropertyEventHandler PropertyChanged;

        public Separator() : base()
        {
            // This area intentionally left empty...
        }

        public string name
        {
            get { return _nameField; }
            set
            {
                _nameField = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }
        public bool readOnly
        {
            get { return _readOnlyField; }
            set
            {
                _readOnlyField = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.readOnly));
            }
        }
        public int type
        {
            get { return _typeField; }
            set
            {
                _typeField = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.type));
            }
        }
        public string value
        {
            get { return _valueField; }
            set
            {
                _valueField = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.value));
            }
        }
        /// <summary>
        /// Checking for subscribers first keeps the setters from throwing when nobody listens.
        /// </summary>
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }
}
