/*
 * Holds an exception handler definition's id, label, name and property collection, raising
 * PropertyChanged with the matching tag when they are set.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// This class is the .NET DataType mapping for ExceptionHandlerDefinition (defined in the SharedRepository schema).
	/// </summary>
	public class ExceptionHandlerDefinition
	{
        public event PropertyEventHandler PropertyChanged;
		internal string						_id;
		internal string						_label;
		internal string						_name;
		/// <summary>
		/// Starts null; the constructor creates no collection.
		/// </summary>
		internal DefinitionPropertyCollection	_properties;

        public ExceptionHandlerDefinition() { }

		public string id
		{
			get
			{
				return(_id);
			}
			set
			{
				_id = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.id));
			}
		}
		public string label
		{
			get
			{
				return(_label);
			}
			set
			{
				_label = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.label));
			}
		}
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
		public DefinitionPropertyCollection properties
		{
			get
			{
				return(_properties);
			}
			set
			{
				// Unlike the string setters, this one compares references and stays silent when
				// the same collection instance is assigned again. Changes inside the collection
				// are not reported through this event.
				if(_properties != value){
					_properties = value;
					OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.properties));
				}
			}
		}
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
	}
}
