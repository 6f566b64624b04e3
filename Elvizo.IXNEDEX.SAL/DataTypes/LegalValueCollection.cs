/*
 * Ordered list of LegalValue entries that can test whether it holds a value, render all entries as
 * one display string and produce a copy whose elements are cloned. Add, Remove and Insert raise
 * LegalValueCollectionChanged. The indexer setter and the inherited Clear and RemoveAt do not.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    [Serializable]
    public class LegalValueCollection : System.Collections.CollectionBase, ICloneable
    {
        public LegalValueCollection()
        {
        }

        /// <summary>
        /// Keeps only the LegalValue entries of the list, in order; nulls and other objects are
        /// skipped, and a null list gives an empty collection.
        /// </summary>
        public LegalValueCollection(IList list)
            : this()
        {
            if (list != null)
            {
                foreach (object temp in list)
                {
                    if (temp is LegalValue)
                    {
                        Add(temp as LegalValue);
                    }
                }
            }
        }

        public LegalValue this[int index]
        {
            get { return (LegalValue)this.InnerList[index]; }
            set { this.InnerList[index] = value; }
        }

        /// <summary>
        /// Left out of binary serialization, so a deserialized collection has no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler LegalValueCollectionChanged;

        public int Add(LegalValue value)
        {
            int result = this.InnerList.Add(value);
            OnLegalValueCollectionChanged();
            return result;
        }

        public void Remove(LegalValue value)
        {
            this.InnerList.Remove(value);
            OnLegalValueCollectionChanged();
        }

        public int IndexOf(LegalValue value)
        {
            return (this.InnerList.IndexOf(value));
        }

        public void Insert(int index, LegalValue value)
        {
            this.InnerList.Insert(index, value);
            OnLegalValueCollectionChanged();
        }

        public bool Contains(LegalValue value)
        {
            return this.InnerList.Contains(value);
        }

        public bool ContainsValue(string Value)
        {
            foreach (Object o in this.List)
            {
                // Compares with string equality, which is ordinal and case-sensitive; a null
                // argument matches entries whose value is null.
                if (((LegalValue)o).value == Value) return true;
            }

            return false;
        }

        public string ToDisplay()
        {
            // Example: the entries ("1", "Yes") and ("0", with no label) give "1 = Yes, 0"; an
            // empty collection gives an empty string.
            System.Text.StringBuilder sb = new System.Text.StringBuilder("");
            foreach (LegalValue temp in this.List)
            {
                if (sb.Length > 0)
                {
                    sb.Append(@", ");
                }
                sb.Append(temp.ToDisplay());
            }
            return sb.ToString();
        }

        protected void OnLegalValueCollectionChanged()
        {
            if (LegalValueCollectionChanged != null)
            {
                LegalValueCollectionChanged(this, EventArgs.Empty);
            }
        }

        // Creates a deep copy of the collection by cloning each legal value.
        public object Clone()
        {
            LegalValueCollection copy = new LegalValueCollection();
            foreach (LegalValue temp in this.List)
            {
                // Null entries stay null in the copy, and the copy's own change event starts with
                // no subscribers.
                copy.Add(temp == null ? null : (LegalValue)temp.Clone());
            }

            return copy;
        }
    }
}
