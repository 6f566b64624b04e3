/*
 * Typed list of DataSourceItem objects; Add, Remove and Insert change the inner list and then
 * raise DataSourceItemCollectionChanged, while the indexer setter raises nothing.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// Summary description for DataSourceItemCollection.
	/// </summary>
	public class DataSourceItemCollection: CollectionBase
	{
		public event EventHandler DataSourceItemCollectionChanged;

		public DataSourceItemCollection()
		{
		}

		public DataSourceItem this[int index]
		{
			get
			{
				return((DataSourceItem)InnerList[index]);
			}
			set
			{
				InnerList[index] = value;
			}
		}
		public int Add(DataSourceItem value)
		{
			int itemIndex;

			itemIndex = InnerList.Add(value);
			// Raised after the item is stored, so handlers already see it in the list.
			OnDataSourceItemCollectionChanged();
			return(itemIndex);
		}
		public void Remove(DataSourceItem value)
		{
			InnerList.Remove(value);
			OnDataSourceItemCollectionChanged();
		}
		public int IndexOf(DataSourceItem value)
		{
			// Returns -1 when the item is absent; DataSourceItem has no Equals override, so
			// matching is by reference.
			return(InnerList.IndexOf(value));
		}
		public void Insert(int index,DataSourceItem value)
		{
			InnerList.Insert(index,value);
			OnDataSourceItemCollectionChanged();
		}
		public bool Contains(DataSourceItem value)
		{
			return(InnerList.Contains(value));
		}
		protected void OnDataSourceItemCollectionChanged()
		{
			if(DataSourceItemCollectionChanged != null)
				DataSourceItemCollectionChanged(this,EventArgs.Empty);
		}
	}
}
