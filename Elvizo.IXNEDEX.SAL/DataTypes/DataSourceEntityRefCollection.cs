/*
 * Keeps DataSourceEntityRef items in a typed list; Add, Remove and Insert each change the inner
 * list and then raise DataSourceEntityRefCollectionChanged with empty arguments.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// Summary description for DataSourceEntityRefCollction.
	/// </summary>
	public class DataSourceEntityRefCollection: CollectionBase
	{
        public event EventHandler DataSourceEntityRefCollectionChanged;

		public DataSourceEntityRefCollection()
		{
		}

		public DataSourceEntityRef this[int index]
		{
			get
			{
				// The cast expects the slot to hold a DataSourceEntityRef or null.
				return((DataSourceEntityRef)InnerList[index]);
			}
			set
			{
				InnerList[index] = value;
			}
		}
		public int Add(DataSourceEntityRef value)
		{
			int itemIndex;

			// The returned index is where the item landed, equal to the count before the call.
			itemIndex = InnerList.Add(value);
			OnDataSourceEntityRefCollectionChanged();
			return(itemIndex);
		}
		public void Remove(DataSourceEntityRef value)
		{
			InnerList.Remove(value);
			OnDataSourceEntityRefCollectionChanged();
		}
		public int IndexOf(DataSourceEntityRef value)
		{
			// Compares with Equals, which this type does not override, so only the same instance
			// is found; -1 when absent.
			return(InnerList.IndexOf(value));
		}
		public void Insert(int index, DataSourceEntityRef value)
		{
			InnerList.Insert(index, value);
			OnDataSourceEntityRefCollectionChanged();
		}
		public bool Contains(DataSourceEntityRef value)
		{
			return(InnerList.Contains(value));
		}
		protected void OnDataSourceEntityRefCollectionChanged()
		{
			if(DataSourceEntityRefCollectionChanged != null)
				DataSourceEntityRefCollectionChanged(this,EventArgs.Empty);
		}
	}
}
