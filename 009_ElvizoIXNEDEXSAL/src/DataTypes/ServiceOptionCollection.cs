using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{

    /// <summary>
    /// Goes through List rather than InnerList, so CollectionBase's OnValidate runs and rejects
    /// null with ArgumentNullException.
    /// </summary>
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
            set { List[index] = value; }
        }

        public int Add(ServiceOption value)
        {
            OnServiceOptionCollectionChanged();
            return (List.Add(value));
        }

        public void Remove(ServiceOption value)
        {
            OnServiceOptionCollectionChanged();
            // CollectionBase's List.Remove throws ArgumentException when the option is not in the
            // list.
            List.Remove(value);
        }

        public int IndexOf(ServiceOption value)
        {
            return (List.IndexOf(value));
        }

        public void Insert(int index, ServiceOption value)
        {
            OnServiceOptionCollectionChanged();
            List.Insert(index, value);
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
