using System;
using System.Collections.Generic;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    /// <summary>
    /// Provides a container for storing and managing a list of Columns.
    /// </summary>
    public class TrimColumnCollection: CollectionBase
    {
        /// <summary>
        /// Default constructor for this class
        /// </summary>
        public TrimColumnCollection(){}

        /// <summary>
        /// This method allows us to retrieve a specific object by specifying an
        /// index.
        /// </summary>
        public TrimColumn this[int index]
        {
            get { return (TrimColumn)InnerList[index]; }
            // Writes InnerList directly, so replacing an element raises no
            // TrimColumnCollectionChanged event.
            set { InnerList[index] = value; }
        }

        /// <summary>
        /// This method adds a single object into the collection.
        /// </summary>
        public int Add(TrimColumn value)
        {
            int i = InnerList.Add(value);
            OnTrimColumnCollectionChanged();
            return i;
        }

        /// <summary>
        /// This method will remove the specified object from the collection.
        /// </summary>
        public void Remove(TrimColumn value)
        {
            InnerList.Remove(value);
            // Raises the event even when value was not present.
            OnTrimColumnCollectionChanged();
        }

        /// <summary>
        /// This method  returns the numeric index of the object contained within
        /// the collection.
        /// </summary>
        public int IndexOf(TrimColumn  value)
        {
            return InnerList.IndexOf(value);
        }

        /// <summary>
        /// This method inserts an object at a specific point in the collection
        /// </summary>
        public void Insert(int index, TrimColumn  value)
        {
            InnerList.Insert(index, value);
            OnTrimColumnCollectionChanged();
        }

        /// <summary>
        /// This method will determine whether the object is contained within
        /// the collection.
        /// </summary>
        public bool Contains(TrimColumn  value)
        {
            return (InnerList.Contains(value));
        }

        // collection change notification mechanism
        public event System.EventHandler TrimColumnCollectionChanged;

        /// <summary>
        /// This method acts on notification that the collection has changed.
        /// </summary>
        protected void OnTrimColumnCollectionChanged()
        {
            if (TrimColumnCollectionChanged != null)
                TrimColumnCollectionChanged(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// This method returns a TrimColumn by looking up its name in the TrimColumnCollection
        /// </summary>
        /// <param name="sortedColumnName">This string parameter is a fully qualifed column name.</param>
        /// <returns>returns a TrimColumn if the TrimColumn declaration is found, otherwise returns null.</returns>
        public TrimColumn FindByName(string sortedColumnName)
        {
            IEnumerator enumerator = this.GetEnumerator();
            TrimColumn sortedColumn = null;

            if (enumerator != null)
            {
                bool stop = false;
                // MoveNext runs before stop is tested, so after a match the enumerator advances
                // once more; sortedColumn keeps the match because it is not reassigned.
                while (enumerator.MoveNext() && !stop)
                {
                    sortedColumn = enumerator.Current as TrimColumn;
                    // Exact, case-sensitive comparison; a null name matches a column whose name is
                    // null.
                    if ((sortedColumn != null) &&
                        (sortedColumnName == sortedColumn.name))
                    {
                        stop = true;
                    }
                }
                // Without this reset the last element would be returned when nothing matched.
                // Example: names a, b and a search for c would yield b.
                if (!stop)
                    sortedColumn = null;
            }

            return sortedColumn;
        }
    }
}
