/*
 * Keeps ServiceOption objects in a typed list built on CollectionBase and raises
 * ServiceOptionCollectionChanged after each successful Add, Remove or Insert. The members go
 * through CollectionBase.List rather than InnerList, so CollectionBase's OnValidate, OnInsert and
 * OnRemove hooks run.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{

    public class ServiceOptionCollection : CollectionBase
    {

        #region Public interface

        public event EventHandler ServiceOptionCollectionChanged;

        public ServiceOptionCollection() : base()
        {
            // This area intentionally left empty...
        }

        public ServiceOption this[int index]
        {
            get { return (ServiceOption)List[index]; }
            // Through List, a null item is rejected with ArgumentNullException, and a replacement
            // raises no change event.
            set { List[index] = value; }
        }

        public int Add(ServiceOption value)
        {
            int index = List.Add(value);
            OnServiceOptionCollectionChanged();
            return (index);
        }

        public void Remove(ServiceOption value)
        {
            // List.Remove throws ArgumentException when the item is absent, so the event is raised
            // only after a real removal.
            List.Remove(value);
            OnServiceOptionCollectionChanged();
        }

        public int IndexOf(ServiceOption value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(int index, ServiceOption value)
        {
            List.Insert(index, value);
            OnServiceOptionCollectionChanged();
        }

        public bool Contains(ServiceOption value)
        {
            return List.Contains(value);
        }

        protected void OnServiceOptionCollectionChanged()
        {
            if (ServiceOptionCollectionChanged != null)
            {
                ServiceOptionCollectionChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
