/*
 * Holds an exception handler descriptor's label, name and option collection, raising
 * PropertyChanged with the matching property tag when they change.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// This class is the .NET DataType mapping for ExceptionHandlerDescriptor (defined in the SharedRepository schema).
	/// </summary>
	public class ExceptionHandlerDescriptor
	{
        public event PropertyEventHandler PropertyChanged;
		internal string			_label;
		internal string			_name;
		internal OptionCollection	_options;

		public ExceptionHandlerDescriptor()
		{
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
		public OptionCollection options
		{
			get
			{
				return(_options);
			}
			set
			{
				// Compares references, so reassigning the same OptionCollection raises nothing,
				// whereas label and name raise on every set.
				if(_options != value){
					_options = value;
					OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.options));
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
