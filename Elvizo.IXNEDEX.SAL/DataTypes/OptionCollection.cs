/*
 * Keeps an ordered list of Option objects on CollectionBase and raises OptionCollectionChanged
 * after each Add, Remove or Insert. The indexer setter and CollectionBase members such as Clear
 * and RemoveAt change the list without raising it. Clone deep-copies the list and its options by
 * binary serialization and leaves the copy without event subscribers.
 */
using System;
using System.Collections;

namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    [Serializable()]
    public class OptionCollection : CollectionBase, ICloneable
    {
        [field: NonSerialized]
        public event EventHandler OptionCollectionChanged;

        public OptionCollection() {}

        /// <summary>
        /// Entries that are not Option, including nulls, are skipped, and a null list gives an
        /// empty collection.
        /// </summary>
        public OptionCollection(IList list) {
            if (list != null) {
                foreach (object obj in list) {
                    if (obj is Option) {
                        this.Add((obj as Option));
                    }
                }
            }
        }

        public Option this[int index] {
            get { return(Option)this.InnerList[index]; }
            set { this.InnerList[index] = value; }
        }

        public int Add(Option value) {
            int index = InnerList.Add(value);
            OnOptionCollectionChanged();
            return index;
        }

        /// <summary>
        /// The event fires even when the option was not in the list and nothing was removed.
        /// </summary>
        public void Remove(Option value) {
            InnerList.Remove(value);
            OnOptionCollectionChanged();
        }

        public int IndexOf(Option value) {
            return InnerList.IndexOf(value);
        }

        public void Insert(int index, Option value) {
            InnerList.Insert(index, value);
            OnOptionCollectionChanged();
        }

        public bool Contains(Option value) {
            return InnerList.Contains(value);
        }

        protected void OnOptionCollectionChanged() {
            if (OptionCollectionChanged != null)
                OptionCollectionChanged(this, EventArgs.Empty);
        }

        public object Clone() {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            bf.Serialize(ms, this);
            ms.Flush();
            ms.Position = 0;

            return(bf.Deserialize(ms));
        }
    }
}
