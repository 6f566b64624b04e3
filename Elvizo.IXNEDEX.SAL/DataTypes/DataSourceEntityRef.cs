/*
 * Holds a reference to a data source entity by numeric type and name, raising PropertyChanged with
 * the matching property tag on every assignment.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// Summary description for DataSourceEntityRef.
	/// </summary>
	public class DataSourceEntityRef
	{
        public event PropertyEventHandler PropertyChanged;
		/// <summary>
		/// Internal fields let code in this assembly set values without raising PropertyChanged.
		/// </summary>
		internal int    _type;
		internal string _name;
        public DataSourceEntityRef()
		{
		}
		public int type
		{
			get
			{
				return(_type);
			}
			set
			{
				// Raised even when the new value equals the old one; no comparison is made.
				_type = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.type));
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
        protected void OnPropertyChanged(PropertyEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
	}
}
