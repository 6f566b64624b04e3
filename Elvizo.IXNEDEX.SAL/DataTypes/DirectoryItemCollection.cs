/*
 * Typed list of DirectoryItem objects with lookup by name. Add, Remove and Insert raise
 * DirectoryItemCollectionChanged after updating the inner list. FindByName walks the list with the
 * CollectionBase enumerator and returns the first item whose name matches.
 */
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
	/// <summary>
	/// Summary description for DirectoryItemCollection.
	/// </summary>
	public class DirectoryItemCollection: CollectionBase
	{
        public event EventHandler DirectoryItemCollectionChanged;
        
        public DirectoryItemCollection() { }

		public DirectoryItem this[int index]
		{
			get
			{
				return((DirectoryItem)InnerList[index]);
			}
			set
			{
				InnerList[index] = value;
			}
		}
		public int Add(DirectoryItem value)
		{
			int itemIndex;

			itemIndex = InnerList.Add(value);
			OnDirectoryItemCollectionChanged();
			return(itemIndex);
		}
		public void Remove(DirectoryItem value)
		{
			InnerList.Remove(value);
			OnDirectoryItemCollectionChanged();
		}
		/// <summary>
		/// Takes an IField and runs the same Equals-based search of the inner list, returning -1
		/// when no stored entry matches.
		/// </summary>
		public int IndexOf(IField value)
		{
			return(InnerList.IndexOf(value));
		}
		public int IndexOf(DirectoryItem value)
		{
			return(InnerList.IndexOf(value));
		}
		public void Insert(int index,DirectoryItem value)
		{
			InnerList.Insert(index,value);
			OnDirectoryItemCollectionChanged();
		}
        public bool Contains(DirectoryItem value)
		{
			return(InnerList.Contains(value));
		}
        public DirectoryItem FindByName(string name)
        {
            // Reset to null on every mismatch, so an unsuccessful search returns null, not the
            // last item seen.
            DirectoryItem result = null;
            IEnumerator ie = this.GetEnumerator();

            if (ie != null)
            {
                bool found = false;

                // MoveNext runs before found is checked, so one extra step is taken after a match;
                // it does not change result.
                while (ie.MoveNext() && !found)
                {
                    // Entries that are not DirectoryItem become null here and are passed over.
                    result = ie.Current as DirectoryItem;
                    if (result != null)
                    {
                        // Exact, case-sensitive comparison: 'Data' does not match 'data'.
                        if (name == result.name)
                        {
                            // Setting found ends the loop while result still holds the match.
                            found = true;
                        }
                        else
                        {
                            result = null;
                        }
                    }
                }
            }
            return result;
        }

		protected void OnDirectoryItemCollectionChanged()
		{
			if(DirectoryItemCollectionChanged != null)
				DirectoryItemCollectionChanged(this,EventArgs.Empty);
		}
	}
}
