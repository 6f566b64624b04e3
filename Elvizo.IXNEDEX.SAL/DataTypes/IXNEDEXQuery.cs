/*
 * Holds the parts of a query as strings (filter, imports, ordering, parameters, variables) plus an
 * array of values. Every setter stores the new value and raises PropertyChanged with the tag for
 * that part, whether or not the value changed.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// This class is the .NET DataType mapping for Query in the SharedRepository schema.
	/// </summary>
	public class IXNEDEXQuery
	{
        public event PropertyEventHandler PropertyChanged;
		internal string		_filter;
		internal string		_imports;
		internal string		_ordering; 
		internal string		_parameters;
		/// <summary>
		/// The only part that is not a string; this class does not fix its element types.
		/// </summary>
		internal object[]	_values;
		internal string		_variables;

        public IXNEDEXQuery() {}

		public string filter
		{
			get
			{
				return(_filter);
			}
			set
			{
				_filter = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.filter));
			}
		}
		public string imports
		{
			get
			{
				return(_imports);
			}
			set
			{
				_imports = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.imports));
			}
		}
		public string ordering
		{
			get
			{
				return(_ordering);
			}
			set
			{
				_ordering = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.ordering));
			}
		}
		public string parameters
		{
			get
			{
				return(_parameters);
			}
			set
			{
				_parameters = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.parameters));
			}
		}
        public object[] values
		{
			get
			{
				return(_values);
			}
			set
			{
				// Only replacing the array raises the event; assigning to its elements directly
				// goes unnoticed.
				_values = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.values));
			}
		}
		public string variables
		{
			get
			{
				return(_variables);
			}
			set
			{
				_variables = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.variables));
			}
		}
        /// <summary>
        /// Handlers run synchronously on the setter's thread before the setter returns.
        /// </summary>
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
	}
}
