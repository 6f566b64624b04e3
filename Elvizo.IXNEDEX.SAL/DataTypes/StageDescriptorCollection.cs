/*
 * Typed list of StageDescriptor items over CollectionBase that raises
 * StageDescriptorCollectionChanged after Add, Remove and Insert. The indexer setter does not raise
 * it. Every member works on InnerList directly, so the CollectionBase On* hooks are never called.
 */
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class StageDescriptorCollection : CollectionBase
    {
        public StageDescriptor this[int index]
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException from the underlying
            // ArrayList.
            get { return (StageDescriptor)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public int Add(StageDescriptor value)
        {
            int i = InnerList.Add(value);
            OnStageDescriptorCollectionChanged();
            return i;
        }

        public void Remove(StageDescriptor value)
        {
            // The event fires even when value was not in the list, because ArrayList.Remove
            // ignores missing items.
            InnerList.Remove(value);
            OnStageDescriptorCollectionChanged();
        }

        public int IndexOf(StageDescriptor value)
        {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, StageDescriptor value)
        {
            InnerList.Insert(index, value);
            OnStageDescriptorCollectionChanged();
        }

        public bool Contains(StageDescriptor value)
        {
            return (InnerList.Contains(value));
        }

        // collection change notification mechanism
        public event System.EventHandler StageDescriptorCollectionChanged;

        protected void OnStageDescriptorCollectionChanged()
        {
            // Handlers receive EventArgs.Empty, so they must re-read the collection to learn what
            // changed.
            if (StageDescriptorCollectionChanged != null)
                StageDescriptorCollectionChanged(this, System.EventArgs.Empty);
        }

        public StageDescriptor FindByName(string name)
        {
            StageDescriptor sd = null;
            foreach (object st in InnerList)
            {
            }
            return sd;
        }
    }
}
