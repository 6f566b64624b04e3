/*
 * Carries a name/value pair that raises PropertyChanged whenever either part is set. The IProperty
 * members Name and Value forward to the lowercase properties, so both routes raise the same
 * events. Clone copies the pair together with the current subscribers.
 */
using Elvizo.IXNEDEX.ClientInterfaces;
using System;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// This class is the .NET DataType mapping for Property in the SharedRepository schema.
	/// </summary>
	public class DefinitionProperty : IProperty, ICloneable
	{
        public event PropertyEventHandler PropertyChanged;
		/// <summary>
		/// Both fields start null and stay null until a setter runs.
		/// </summary>
		internal string		_name = null;
        internal string     _value = null;

        public DefinitionProperty() {}

		public string name
		{
			get
			{
				return(_name);
			}
			set
			{
				_name = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.name));
			}
		}
		public string value
		{
			get
			{
				return(_value);
			}
			set
			{
				_value = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.value));
			}
		}
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region IProperty Members

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }


        #endregion
        #region ICloneable Members

        public object Clone()
        {
            // The initializer sets Name and Value before PropertyChanged is assigned, so no event
            // fires while cloning; afterwards the clone notifies the same handlers as the
            // original.
            return new DefinitionProperty { Name = this.Name, Value = this.Value, PropertyChanged = this.PropertyChanged };
        }

        #endregion
    }
}
