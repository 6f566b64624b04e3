/*
 * Describes a field with a fixed length and start position on top of the base Field's name,
 * required flag and type, and can turn itself into the Dataflow web-service field shape. Setting
 * length or startPosition reports the change through the inherited OnPropertyChanged. The copy
 * constructor assigns through those same setters.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.SAL.Mapping.Data;


namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    using System;
    using System.Xml.Serialization;

    [SpecializedConverter("Elvizo.IXNEDEX.WebServiceProxies.Dataflow", "ConvertToDataflowField")]
    public class FWField : Field
    {
        internal int _length;

        internal int _startPosition;

        public int length
        {
            get
            {
                return this._length;
            }
            set
            {
                this._length = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.length));
            }
        }

        public int startPosition
        {
            get
            {
                return this._startPosition;
            }
            set
            {
                this._startPosition = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.startPosition));
            }
        }

        public FWField()
        {
        }

        public FWField(FWField inField)
        {
            Name = inField.Name;
            Required = inField.Required;
            FieldType = inField.FieldType; 
            length = inField.length;
            startPosition = inField.startPosition;
        }

        /// <summary>
        /// Builds a Dataflow Field that carries only the name and the required flag, typed as the
        /// simple type named "string"; length and startPosition are not part of the result. The
        /// argument must be an FWField, otherwise the cast yields null and reading its Name throws.
        /// </summary>
        public object ConvertToDataflowField(Object o)
        {
            FWField fwField = o as FWField;
            Elvizo.IXNEDEX.WebServiceProxies.Dataflow.Field dfField =
                new Elvizo.IXNEDEX.WebServiceProxies.Dataflow.Field();

            Elvizo.IXNEDEX.WebServiceProxies.Dataflow.SimpleFieldType simpleField =
                new Elvizo.IXNEDEX.WebServiceProxies.Dataflow.SimpleFieldType();
            simpleField.name = "string";

            dfField.name = fwField.Name;
            dfField.Item = simpleField;
            dfField.required = fwField.Required;
            
            return dfField;
        }
    }
    
}
