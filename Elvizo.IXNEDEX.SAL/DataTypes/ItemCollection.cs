/*
 * Typed list of Item objects. Add, Remove and Insert raise ItemCollectionChanged once after
 * changing the list. The indexer setter and the inherited Clear and RemoveAt do not raise it.
 */
using System;
using System.Collections;
 
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Summary description for ItemCollection.
    /// </summary>
    public class ItemCollection : System.Collections.CollectionBase
    {
        public ItemCollection()
        {
        }
        public Item this[int index]
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the inner
            // ArrayList.
            get { return (Item)this.InnerList[index]; }
            set { this.InnerList[index] = value; }
        }

        public event EventHandler ItemCollectionChanged;

        public int Add(Item value)
        {
            int result = this.InnerList.Add(value);
            OnItemCollectionChanged();
            return result;
        }

        public void Remove(Item value)
        {
            // Removing an item that is not present leaves the list unchanged, but the event is
            // still raised.
            this.InnerList.Remove(value);
            OnItemCollectionChanged();
        }

        public int IndexOf(Item value)
        {
            return (this.InnerList.IndexOf(value));
        }

        public void Insert(int index, Item value)
        {
            this.InnerList.Insert(index, value);
            OnItemCollectionChanged();
        }

        public bool Contains(Item value)
        {
            return this.InnerList.Contains(value);
        }

        protected void OnItemCollectionChanged()
        {
            if (ItemCollectionChanged != null)
            {
                ItemCollectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
