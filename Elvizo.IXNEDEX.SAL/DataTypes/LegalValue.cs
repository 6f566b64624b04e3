/*
 * One allowed value for a field with an optional label; it can render itself for display and be
 * copied. Setting label or value raises PropertyChanged with the matching tag. The capitalized
 * Label and Value pair goes through those same setters, so they raise it too.
 */
using System;
using System.Xml.Serialization;
using Elvizo.IXNEDEX.ClientInterfaces;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    [Serializable]
    public class LegalValue : ICloneable, ILegalValue
    {
        internal string _label;

        internal string _value;

        public string label
        {
            get
            {
                return this._label;
            }
            set
            {
                this._label = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.label));
            }
        }

        public string value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = value;
                OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.value));
            }
        }

        /// <summary>
        /// The handler list is left out of binary serialization, so a deserialized instance starts
        /// with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyEventHandler PropertyChanged;

        public LegalValue()
        {
        }

        /// <summary>
        /// Example: value "1" with label "Yes" gives "1 = Yes"; with a null or empty label, only
        /// the value is returned.
        /// </summary>
        public string ToDisplay()
        {
            string displayValue = _value;
            if (!string.IsNullOrEmpty(_label))
            {
                displayValue = displayValue + @" = " + _label;
            }

            return displayValue;
        }

        /// <summary>
        /// Create a new cloned version of this instance to ensure we are not keeping
        /// references to the same objects.
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            // Both text fields are immutable strings, so the label and value of the copy made by
            // MemberwiseClone are independent of the source.
            return MemberwiseClone();
        }

        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }

        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
