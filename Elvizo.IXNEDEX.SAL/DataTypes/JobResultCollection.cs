/*
 * Typed list of JobResult objects. Add, Remove and Insert raise JobResultCollectionChanged with
 * EventArgs.Empty after the list changes. The indexer setter and the inherited Clear and RemoveAt
 * change the contents without raising it.
 */
using System.Collections;
 
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Summary description for JobResultCollection.
    /// </summary>
    public class JobResultCollection : System.Collections.CollectionBase
    {
        public JobResult this[int index]
        {
            // The cast throws InvalidCastException for an element that is not a JobResult, which
            // can get in through the untyped CollectionBase interface.
            get { return (JobResult)this.InnerList[index]; }
            set { this.InnerList[index] = value; }
        }

        public event System.EventHandler JobResultCollectionChanged;

        public JobResultCollection()
        {
        }

        public int Add(JobResult value)
        {
            int result = this.InnerList.Add(value);
            OnJobResultCollectionChanged();
            return result;
        }

        public void Remove(JobResult value)
        {
            // Removing a result that is not in the list changes nothing, but the event is still
            // raised.
            this.InnerList.Remove(value);
            OnJobResultCollectionChanged();
        }

        public int IndexOf(JobResult value)
        {
            return (this.InnerList.IndexOf(value));
        }

        public void Insert(int index, JobResult value)
        {
            this.InnerList.Insert(index, value);
            OnJobResultCollectionChanged();
        }

        public bool Contains(JobResult value)
        {
            return this.InnerList.Contains(value);
        }

        protected void OnJobResultCollectionChanged()
        {
            if (JobResultCollectionChanged != null)
            {
                JobResultCollectionChanged(this, System.EventArgs.Empty);
            }
        }
    }
}
