namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// This class is the .NET DataType mapping for ExposureState in the SharedRepository schema.
	/// </summary>
	public class ExposureState
	{
        public event PropertyEventHandler PropertyChanged;
		internal int	_state;
		
        public ExposureState() { }
        /// <summary>
        /// True for any positive state; zero and negative values count as not exposed. Setting
        /// state raises an event for state only, not for this property.
        /// </summary>
        public bool anyStateExposed { get { return (state > 0); } }

        public int state
		{
			get
			{
				return(_state);
			}
			set
			{
				_state = value;
				OnPropertyChanged(new PropertyEventArgs(PropertyEventArgs.Property.state));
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
