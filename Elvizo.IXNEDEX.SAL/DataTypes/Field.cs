/*
 * Models a named field with a required flag and a field type, implementing IField. The copy
 * constructor builds one from any IField, and Type reports the type name with a fallback. Each
 * setter raises PropertyChanged, and FieldType and Type are left out of XML serialization.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using System;
using System.Xml.Serialization;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// This class is the .NET DataType mapping for Field (defined in the SharedRepository schema).
    /// </summary>
    public class Field : IField
    {
        public event PropertyEventHandler PropertyChanged;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        internal string _name = "";
        internal bool _required;
        internal IFieldType _fieldType;

        public Field() { }

        public Field(IField inField)
        {
            if (inField == null)
            {
                throw new ArgumentNullException("inField");
            }
            // Writes the field directly, so the name is copied without raising PropertyChanged.
            _name = inField.Name;
            // Only a Field carries Required, so any other IField gets false.
            if (inField is Field)
            {
                Field inNativeField = inField as Field;
                this.Required = inNativeField.Required;
            }
            else
            {
                this.Required = false;
            }
            // Goes through the setter, which raises the type-tagged event, but no handler can be
            // attached yet inside a constructor.
            this.FieldType = inField.FieldType;
        }

        [NameMapping("name")]
        public string Name
        {
            get
            {
                return (_name);
            }
            set
            {
                _name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }
        [NameMapping("required")]
        public bool Required
        {
            get
            {
                return (_required);
            }
            set
            {
                _required = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.required));
            }
        }

        [NameMapping("Item")]
        [XmlIgnore]
        public IFieldType FieldType  
        {
            get
            {
                return (this._fieldType);
            }
            set
            {
                _fieldType = value;
                // Reported under the 'type' tag, not a FieldType tag.
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.type));
            }
        }
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
 
        #region IField Members

        [XmlIgnore]
        public string Type
        {
            get 
            {
                // With no field type set, the field reads as 'string'; otherwise the type's own
                // Name is returned.
                if (this.FieldType == null)
                { 
                    return "string";
                
                }
                return this.FieldType.Name; 
            }
        }


        #endregion
    }
}
