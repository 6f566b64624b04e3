/*
 * Read-only description of a field's metadata, filled once by one of two constructors. Built from
 * an Option, it copies the label, type, description, legal values, access flags and value bounds.
 * Built from a DataTypes Field, it takes only the name, the required flag and, for simple types,
 * the type name. Anything a constructor does not set keeps the initial values below.
 */
using System;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{

    public class FieldDefinition
    {
        /// <summary>
        /// Text members start empty rather than null, so a definition built from a Field still
        /// returns "" for its label, its description and a non-simple type.
        /// </summary>
        internal string name = "";

        internal string label = "";

        internal string type = "";

        internal string description = "";

        internal bool required =false;

        /// <summary>
        /// By default a definition is readable, not writable and not required.
        /// </summary>
        internal bool readable = true;

        internal bool writable =false;

        internal System.Object defaultValue;

        internal System.Object minValue;

        internal System.Object maxValue;

        internal LegalValueCollection legalValues;

        public FieldDefinition(Option field)
        {
            name = field.name;
            label = field.label;
            type = field.type;
            description = field.description;
            legalValues = field.legalValues;
            readable = field.readable;
            writable = field.writeable;
            defaultValue = field.defaultValue;
            minValue = field.minValue;
            maxValue = field.maxValue;
        }

        public FieldDefinition(Elvizo.IXNEDEX.SAL.DataTypes.Field field)
        {
            name = field.Name;
            // For any field type that is not a SimpleFieldType, the type stays empty.
            if (field.FieldType is SimpleFieldType)
            {
                type = (field.FieldType as SimpleFieldType).Name;
            }
            required = field.Required;
        }

        public string Description
        {
            get {return  description;}
        }

        public string Name
        {
            get { return name; }
        }

        public string Label
        {
            get { return label; }
        }

        public string Type
        {
            get { return type; }
        }

        public bool Required
        {
            get { return required; }
        }

        public bool Readable
        {
            get { return readable; }
        }

        public bool Writable
        {
            get { return writable; }
        }

        public System.Object DefaultValue
        {
            get { return defaultValue; }
        }

        public System.Object MinValue
        {
            get { return minValue; }
        }

        public System.Object MaxValue
        {
            get { return maxValue; }
        }

        public LegalValueCollection LegalValues
        {
            get { return legalValues; }
        }
    }
}
