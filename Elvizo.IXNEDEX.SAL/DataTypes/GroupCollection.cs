/*
 * Typed list of Group objects; Add, Remove and Insert raise GroupCollectionChanged after the list
 * changes. The indexer setter and the inherited members such as Clear and RemoveAt change the list
 * silently. Remove raises the event even when the group was not present.
 */
using System;
using System.Collections;
 
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Summary description for GroupCollection.
    /// </summary>
    public class GroupCollection : System.Collections.CollectionBase
    {
        public GroupCollection()
        {
        }
        public Group this[int index]
        {
            // The cast throws InvalidCastException if an element that is not a Group was placed in
            // the list through the untyped CollectionBase interface.
            get { return (Group)this.InnerList[index]; }
            set { this.InnerList[index] = value; }
        }

        public event EventHandler GroupCollectionChanged;

        public int Add(Group value)
        {
            int result = this.InnerList.Add(value);
            OnGroupCollectionChanged();
            return result;
        }

        public void Remove(Group value)
        {
            this.InnerList.Remove(value);
            OnGroupCollectionChanged();
        }

        public int IndexOf(Group value)
        {
            return (this.InnerList.IndexOf(value));
        }

        public void Insert(int index, Group value)
        {
            this.InnerList.Insert(index, value);
            OnGroupCollectionChanged();
        }

        public bool Contains(Group value)
        {
            return this.InnerList.Contains(value);
        }

        protected void OnGroupCollectionChanged()
        {
            if (GroupCollectionChanged != null)
            {
                GroupCollectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
