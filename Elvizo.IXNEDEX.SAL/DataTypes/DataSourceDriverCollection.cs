/*
 * Holds DataSourceDriver objects in a typed list and raises DataSourceInfoCollectionChanged after
 * each Add, Remove or Insert so listeners can refresh. Writes through the indexer change the list
 * without raising it.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// Summary description for DataSourceDriverCollection.
	/// </summary>
	public class DataSourceDriverCollection:CollectionBase
	{
		public event EventHandler DataSourceInfoCollectionChanged;
	
		public DataSourceDriver this[int index]
		{
			get
			{
				return((DataSourceDriver)InnerList[index]);
			}
			set
			{
				InnerList[index] = value;
			}
		}
		public int Add(DataSourceDriver value)
		{
			int itemIndex;

			// Returns the new item's position, equal to Count before the call; null is accepted.
			itemIndex = InnerList.Add(value);
			OnDataSourceInfoCollectionChanged();
			return(itemIndex);
		}
		public void Remove(DataSourceDriver value)
		{
			// The event fires even when the driver was not in the list, and matching is by
			// reference since DataSourceDriver has no Equals override.
			InnerList.Remove(value);
			OnDataSourceInfoCollectionChanged();
		}
		public int IndexOf(DataSourceDriver value)
		{
			return(InnerList.IndexOf(value));
		}
		public void Insert(int index,DataSourceDriver value)
		{
			InnerList.Insert(index,value);
			OnDataSourceInfoCollectionChanged();
		}
		public bool Contains(DataSourceDriver value)
		{
			return(InnerList.Contains(value));
		}
		protected void OnDataSourceInfoCollectionChanged()
		{
			if(DataSourceInfoCollectionChanged != null)
				DataSourceInfoCollectionChanged(this,EventArgs.Empty);
		}
	}
}
