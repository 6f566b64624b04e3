/*
 * Plain holder for a named, labelled data source item and its kind, with no change notification.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// Summary description for DataSourceItem.
	/// </summary>
	public class DataSourceItem
	{
		public enum DataSourceItemType { Table, View, Procedure, Schema, Folder }

		internal string _label;
		internal string _name;
		/// <summary>
		/// Defaults to Table, the enum's first member, until set.
		/// </summary>
		internal DataSourceItemType _type;

		public DataSourceItem()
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
			}
		}
		public DataSourceItemType type
		{
			get
			{
				return(_type);
			}
			set
			{
				_type = value;
			}
		}
	}
}
