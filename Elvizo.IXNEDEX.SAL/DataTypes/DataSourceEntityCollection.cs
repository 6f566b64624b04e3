/*
 * Typed list of DataSourceEntity objects that notifies subscribers through
 * DataSourceEntityCollectionChanged once per Add, Remove or Insert, after the inner list has
 * changed.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// Summary description for DataSourceEntityCollection.
	/// </summary>
	public class DataSourceEntityCollection:CollectionBase
	{
		public event EventHandler DataSourceEntityCollectionChanged;

		public DataSourceEntityCollection()
		{
		}

		public DataSourceEntity this[int index]
		{
			get
			{
				return((DataSourceEntity)InnerList[index]);
			}
			set
			{
				// Replacing an entry by index goes straight to the inner list and raises no change
				// event.
				InnerList[index] = value;
			}
		}
		public int Add(DataSourceEntity value)
		{
			int itemIndex;

			itemIndex = InnerList.Add(value);
			OnDataSourceEntityCollectionChanged();
			return(itemIndex);
		}
		public void Remove(DataSourceEntity value)
		{
			// Raises the event whether or not the entity was found and removed.
			InnerList.Remove(value);
			OnDataSourceEntityCollectionChanged();
		}
		public int IndexOf(DataSourceEntity value)
		{
			return(InnerList.IndexOf(value));
		}
		public void Insert(int index,DataSourceEntity value)
		{
			// An index below zero or above Count throws ArgumentOutOfRangeException from the inner
			// list before any event is raised.
			InnerList.Insert(index,value);
			OnDataSourceEntityCollectionChanged();
		}
		public bool Contains(DataSourceEntity value)
		{
			return(InnerList.Contains(value));
		}
		protected void OnDataSourceEntityCollectionChanged()
		{
			if(DataSourceEntityCollectionChanged != null)
				DataSourceEntityCollectionChanged(this,EventArgs.Empty);
		}
	}
}
