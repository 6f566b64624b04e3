/*
 * Keeps Routes in a typed list built on CollectionBase and raises RouteCollectionChanged after
 * each Add, Remove or Insert. The members work on InnerList directly, so CollectionBase's OnInsert
 * and OnValidate hooks are not called.
 */
using System;
using System.Collections;


namespace Elvizo.IXNEDEX.SAL.DataTypes
{

    public class RouteCollection : CollectionBase
    {

        #region Public interface

        public event EventHandler RouteCollectionChanged;

        public RouteCollection() : base()
        {
            // This area intentionally left empty...
        }

        public Route this[int index]
        {
            get { return (Route)InnerList[index]; }
            // Replacing an element through the indexer raises no change event.
            set { InnerList[index] = value; }
        }

        public int Add(Route value)
        {
            int result = InnerList.Add(value);
            OnRouteCollectionChanged();
            return result;
        }

        public void Remove(Route value)
        {
            // ArrayList.Remove drops only the first element equal to value and does nothing when
            // none matches; the event is raised in both cases.
            InnerList.Remove(value);
            OnRouteCollectionChanged();
        }

        public int IndexOf(Route value)
        {
            return (InnerList.IndexOf(value));
        }

        public void Insert(int index, Route value)
        {
            InnerList.Insert(index, value);
            OnRouteCollectionChanged();
        }

        public bool Contains(Route value)
        {
            return (InnerList.Contains(value));
        }

        protected void OnRouteCollectionChanged()
        {
            if (RouteCollectionChanged != null)
            {
                RouteCollectionChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
