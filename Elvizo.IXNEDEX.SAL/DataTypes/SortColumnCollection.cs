/*
 * Keeps SortColumn objects in a typed list built on CollectionBase and raises
 * SortColumnCollectionChanged after each Add, Remove or Insert. It also finds a column by name
 * with a linear scan. The members work on InnerList directly, and writes through the indexer raise
 * no event.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{

    public class SortColumnCollection : CollectionBase
    {

        #region Public interface

        public event EventHandler SortColumnCollectionChanged;

        public SortColumnCollection() : base()
        {
            // This area intentionally left empty...
        }

        public SortColumn this[int index]
        {
            get { return (SortColumn)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public int Add(SortColumn value)
        {
            int result = InnerList.Add(value);
            OnSortColumnCollectionChanged();
            return result;
        }

        public void Remove(SortColumn value)
        {
            InnerList.Remove(value);
            OnSortColumnCollectionChanged();
        }

        public int IndexOf(SortColumn value)
        {
            return (InnerList.IndexOf(value));
        }

        public void Insert(int index, SortColumn value)
        {
            InnerList.Insert(index, value);
            OnSortColumnCollectionChanged();
        }

        public bool Contains(SortColumn value)
        {
            return (InnerList.Contains(value));
        }

        protected void OnSortColumnCollectionChanged()
        {
            if (SortColumnCollectionChanged != null)
            {
                SortColumnCollectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Searches entire collection for an element matching the specified name.
        /// </summary>
        public SortColumn FindByName(string sortedColumnName)
        {
            IEnumerator enumerator = GetEnumerator();
            SortColumn sortColumn = null;
            bool found = false;
            if (enumerator != null)
            {
                // MoveNext runs before !found is tested, so after a match the enumerator advances
                // once more and then the loop ends. sortColumn is not reassigned on that step, so
                // it still holds the match. For columns a, b and c and the name "b": a fails, b
                // sets found, the enumerator moves to c, and the loop exits returning b.
                while (enumerator.MoveNext() && !found)
                {
                    sortColumn = enumerator.Current as SortColumn;
                    if (sortColumn != null)
                    {
                        // Uses case-sensitive string equality. The first match wins, a null name
                        // matches a column whose name is null, and elements that are not
                        // SortColumn are skipped.
                        if (sortedColumnName == sortColumn.name)
                        {
                            found = true;
                        }
                    }
                }
            }
            // When nothing matches, sortColumn still holds the last element, so found decides the
            // result: searching a, b, c for "z" returns null, not c.
            return found ? sortColumn : null;
        }
        #endregion
    }
}
