/*
 * Describes one dataflow option: its name, type, label, description, default value, range bounds,
 * legal values and read and write flags. It implements IDataflowOption through PascalCase
 * properties that forward to the camelCase ones, so a change made through either raises
 * PropertyChanged with the matching property tag. The copy constructor reads an existing
 * IDataflowOption straight into the fields without raising events. Clone makes a deep copy by
 * binary serialization.
 */
using System;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    [Serializable()]
    public class Option : Object, ICloneable, Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.IDataflowOption {
    
        internal string _defaultValue;
        internal string _description;
        internal string _label;
        internal LegalValueCollection _legalValues;
        internal string _maxValue;
        internal string _minValue;
        internal string _name;
        internal bool _readable;
        internal string _type;
        internal bool _writeable;

        public Option() {}

        /// <summary>
        /// Fields are assigned directly, so no PropertyChanged fires during construction. minValue
        /// and maxValue are set to empty strings rather than read from the source. The legal values
        /// are wrapped in a new LegalValueCollection built from the source list. A null option
        /// throws NullReferenceException on the first read.
        /// </summary>
        public Option(Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.IDataflowOption option)
        {
            this._defaultValue = option.DefaultValue;
            this._description = option.Description;
            this._label = option.Label;
            this._legalValues = new LegalValueCollection(option.LegalValues);
            this._maxValue = string.Empty;
            this._minValue = string.Empty;
            this._name = option.Name;
            this._readable = option.Readable;
            this._type = option.Type;
            this._writeable = option.Writeable;
        }

        /// <summary>
        /// This setter, like the others except legalValues, raises PropertyChanged on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        public string defaultValue
        {
            get { return this._defaultValue; }
            set {
                this._defaultValue = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.defaultValue));
            }
        }

        public string description
        {
            get { return this._description; }
            set {
                this._description = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.description));
            }
        }

        public string label
        {
            get { return this._label; }
            set {
                this._label = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.label));
            }
        }

        /// <summary>
        /// The collection is replaced, and the event raised, only when != reports a difference;
        /// reassigning the same instance does nothing.
        /// </summary>
        public LegalValueCollection legalValues
        {
            get { return this._legalValues; }
            set
            {
                if (this._legalValues != value)
                {
                    this._legalValues = value;
                    OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.legalValues));
                }
            }
        }

        public string maxValue
        {
            get { return this._maxValue; }
            set {
                this._maxValue = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.maxValue));
            }
        }

        public string minValue
        {
            get { return this._minValue; }
            set {
                this._minValue = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.minValue));
            }
        }

        public string name
        {
            get { return this._name; }
            set {
                this._name = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
            }
        }

        public bool readable
        {
            get { return this._readable; }
            set {
                this._readable = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.readable));
            }
        }

        public string type
        {
            get { return this._type; }
            set {
                this._type = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.type));
            }
        }

        public bool writeable
        {
            get { return this._writeable; }
            set {
                this._writeable = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.writeable));
            }
        }

        /// <summary>
        /// The event is marked NonSerialized so its handlers stay out of serialized data; a Clone
        /// therefore starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        /// <summary>
        /// Serializes the whole object graph, including the legal values, into memory and reads it
        /// back, which gives an independent deep copy. Every referenced object must be
        /// serializable, or BinaryFormatter throws SerializationException. Resetting Position to 0
        /// lets Deserialize read from the start of the stream.
        /// </summary>
        public object Clone() {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            bf.Serialize(ms, this);
            ms.Flush();
            ms.Position = 0;

            return(bf.Deserialize(ms));
        }

        /// <summary>
        /// Forwards to defaultValue, so setting it through the interface also raises
        /// PropertyChanged; the other interface properties below forward in the same way.
        /// </summary>
        public string DefaultValue {get {return this.defaultValue;} set{this.defaultValue=value;}}
        public string Description {get {return this.description;} set{this.description=value;}}
        public string Label {get {return this.label;} set{this.label=value;}}
        /// <summary>
        /// A LegalValueCollection is stored as the same instance, so the caller and this option
        /// share it. Any other list, including null, goes to the LegalValueCollection constructor.
        /// Both paths go through legalValues and so may raise PropertyChanged.
        /// </summary>
        public System.Collections.IList LegalValues { get { return this.legalValues; } set { if (value is LegalValueCollection) { this.legalValues = (value as LegalValueCollection); } else { this.legalValues = new LegalValueCollection(value); } } }
        public string Name {get {return this.name;} set{this.name=value;}}
        public bool Readable {get {return this.readable;} set{this.readable=value;}}
        public string Type {get {return this.type;} set{this.type=value;}}
        public bool Writeable {get {return this.writeable;} set{this.writeable=value;}}
    }
}
