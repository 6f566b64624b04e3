/*
 * Provides a generic typed list on CollectionBase for subclasses to specialise, and raises
 * CollectionChanged after each Add, Remove or Insert. Every public member is virtual and works on
 * InnerList directly, so indexer writes raise no event.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public abstract class SALCollection<T> : CollectionBase
    {
        public event EventHandler CollectionChanged;
        public virtual T this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if an element of another type was stored
                // through CollectionBase's non-generic IList interface.
                return (T)InnerList[index];
            }
            set
            {
                InnerList[index] = value;
            }
        }

        public virtual int Add(T value)
        {
            int result = InnerList.Add(value);
            OnCollectionChanged();
            return result;
        }

        public virtual void Remove(T value)
        {
            InnerList.Remove(value);
            OnCollectionChanged();
        }

        public virtual int IndexOf(T value)
        {
            return (InnerList.IndexOf(value));
        }

        public virtual void Insert(int index, T value)
        {
            InnerList.Insert(index, value);
            OnCollectionChanged();
        }

        public virtual bool Contains(T value)
        {
            return (InnerList.Contains(value));
        }

        protected virtual void OnCollectionChanged()
        {
            // Copying the delegate to a local first means that a handler removed on another thread
            // between the check and the call cannot cause a null invocation.
            EventHandler handler = CollectionChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
