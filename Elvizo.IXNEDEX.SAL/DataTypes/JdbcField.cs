/*
 * Field subtype that adds a jdbcName, a primary-key flag, a supported flag and a width to the base
 * Field. Unlike FWField, its extra setters raise no change notification.
 */
using System;
using System.Xml.Serialization;
using Elvizo.IXNEDEX.SAL.Mapping.Data;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
 
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// XmlSerializer writes this type as a root element with no namespace.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class JdbcField : Field
    {

        internal string _jdbcName;

        internal bool _primaryKey;

        internal bool _supported;

        internal int _width;

        public JdbcField()
        {
        }
        /// <summary>
        /// Copies the base name, required flag and field type plus all four members added by this
        /// class.
        /// </summary>
        public JdbcField(JdbcField field)
        {
            Name = field.Name;
            Required = field.Required;
            FieldType = field.FieldType;
            jdbcName = field.jdbcName;
            primaryKey = field.primaryKey;
            supported = field.supported;
            width = field.width;
        }

        public string jdbcName
        {
            get
            {
                return this._jdbcName;
            }
            set
            {
                this._jdbcName = value;
            }
        }

        public bool primaryKey
        {
            get
            {
                return this._primaryKey;
            }
            set
            {
                this._primaryKey = value;
            }
        }

        public bool supported
        {
            get
            {
                return this._supported;
            }
            set
            {
                this._supported = value;
            }
        }

        public int width
        {
            get
            {
                return this._width;
            }
            set
            {
                this._width = value;
            }
        }

        /// <summary>
        /// Excluded from XML serialization. The setter replaces the whole field type with a
        /// SimpleFieldType built from the given text. The getter reads that type's Name and throws
        /// if no field type is set.
        /// </summary>
        [XmlIgnore]
        public string Type
        {
            get
            {
                return this._fieldType.Name;
            }
            set
            {
                this._fieldType = new SimpleFieldType(value);
            }
        }
    }
}
