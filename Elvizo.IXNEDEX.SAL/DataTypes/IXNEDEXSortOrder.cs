namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// This class is the .NET DataType mapping for SortOrder in the SharedRepository schema.
	/// </summary>
	public class IXNEDEXSortOrder
	{
		/// <summary>
		/// ascending starts false. Setters on this type raise no change notification.
		/// </summary>
		private bool	_ascending;
		private string	_field;

		public IXNEDEXSortOrder()
		{
		}
		public bool ascending
		{
			get
			{
				return(_ascending);
			}
			set
			{
				_ascending = value;
			}
		}
		public string field
		{
			get
			{
				return(_field);
			}
			set
			{
				_field = value;
			}
		}
	}
}
