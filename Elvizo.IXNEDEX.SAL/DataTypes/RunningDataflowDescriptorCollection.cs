/*
 * Keeps RunningDataflowDescriptor objects in a typed list built on CollectionBase. It raises
 * RunningDataflowDescriptorCollectionChanged with EventArgs.Empty after each Add, Remove or
 * Insert. Replacing an item through the indexer raises no event.
 */
using System;
using System.Collections;


namespace Elvizo.IXNEDEX.SAL.DataTypes
{

    public class RunningDataflowDescriptorCollection : CollectionBase
    {

        #region Public interface

        public event EventHandler RunningDataflowDescriptorCollectionChanged;

        public RunningDataflowDescriptorCollection() : base()
        {
            // This area intentionally left empty...
        }

        public RunningDataflowDescriptor this[int index]
        {
            get { return (RunningDataflowDescriptor)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public int Add(RunningDataflowDescriptor value)
        {
            // Returns the zero-based position given by ArrayList.Add, which is the count before
            // the call.
            int result = InnerList.Add(value);
            OnRunningDataflowDescriptorCollectionChanged();
            return result;
        }

        public void Remove(RunningDataflowDescriptor value)
        {
            InnerList.Remove(value);
            OnRunningDataflowDescriptorCollectionChanged();
        }

        public int IndexOf(RunningDataflowDescriptor value)
        {
            return (InnerList.IndexOf(value));
        }

        public void Insert(int index, RunningDataflowDescriptor value)
        {
            // ArrayList.Insert throws ArgumentOutOfRangeException for an index below 0 or above
            // Count, and then no event is raised; an index equal to Count appends.
            InnerList.Insert(index, value);
            OnRunningDataflowDescriptorCollectionChanged();
        }

        public bool Contains(RunningDataflowDescriptor value)
        {
            // Uses Equals, which for this class means reference equality, so a distinct descriptor
            // with the same id is not found.
            return (InnerList.Contains(value));
        }

        protected void OnRunningDataflowDescriptorCollectionChanged()
        {
            if (RunningDataflowDescriptorCollectionChanged != null)
            {
                RunningDataflowDescriptorCollectionChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
