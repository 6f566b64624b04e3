/*
 * Represents a named schema as a FieldCollection of IField entries, with wrappers that add a
 * field, fetch one by position or by name, and count them. The constructor always creates the
 * collection, so the wrappers start out working on an empty instance. Replacing fields raises
 * PropertyChanged only when a different collection instance is assigned, while changes to name
 * raise nothing.
 */
#region Using directives

using System.Xml.Serialization;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

#endregion

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class Schema
    {
        #region Constructors

        public Schema() : base()
        {
            // The collections can't be null 
            _fields = new FieldCollection();
        }
        #endregion

        #region Private members

        internal FieldCollection _fields;
        internal string _name;
        #endregion

        #region Public interface

        public event PropertyEventHandler PropertyChanged;

        public FieldCollection fields
        {
            get { return _fields; }
            set
            {
                if ((object)_fields != (object)value)
                {
                    _fields = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.fields));
                }
            }
        }
        public string name
        {
            get { return _name; }
            set
            {
                // name is assigned without any PropertyChanged notification.
                this._name = value;
            }
        }
        //
        // Convenience methods/operator wrappers...
        //

        public int AddField(IField field)
        {
            // All the wrappers dereference _fields, so they throw NullReferenceException once
            // fields has been set to null.
            return _fields.Add(field);
        }

        public IField this[int index]
        {
            get { return _fields[index]; }
        }

        public IField this[string name]
        {
            get { return _fields.FindByName(name); }
        }

        public int Count
        {
            get { return _fields.Count; }
        }
        #endregion

        #region Notification methods

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
    }
}
