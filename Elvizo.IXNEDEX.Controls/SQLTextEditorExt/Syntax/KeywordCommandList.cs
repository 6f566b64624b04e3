/*
 * Keeps KeywordCommand entries in an inner List and, alongside it, the distinct prefix characters
 * of the added commands in the order they were first seen. Apart from Add, each IList member only
 * forwards to the inner list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt.Syntax
{
    public class KeywordCommandList : IList<KeywordCommand>
    {
        IList<KeywordCommand> list = new List<KeywordCommand>();
        IList<char> prefixes = new List<char>();
        /// <summary>
        /// Returns a new array on each call, so callers cannot change the stored prefixes. The
        /// array is fixed-size, and calling Add on it throws NotSupportedException.
        /// </summary>
        public IList<char> Prefixes { get { return prefixes.ToArray(); } }

        #region IList<KeywordCommand> Members

        public System.Collections.Generic.IEnumerator<KeywordCommand> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }

        #endregion

        #region ICollection<KeywordCommand> Members

        public void Add(KeywordCommand item)
        {
            list.Add(item);
            // Only Add records prefixes. Insert and the indexer setter skip this step, and Remove
            // and Clear leave recorded prefixes in place. A null item is stored but adds no
            // prefix.
            if (item != null && !prefixes.Contains(item.Prefix)) prefixes.Add(item.Prefix);
        }

        public void Clear()
        {
            list.Clear();
        }

        public bool Contains(KeywordCommand item)
        {
            return list.Contains(item);
        }

        public void CopyTo(KeywordCommand[] array, int arrayIndex)
        {
            list.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return list.Count; }
        }

        public bool IsReadOnly
        {
            get { return list.IsReadOnly; }
        }

        public bool Remove(KeywordCommand item)
        {
            return list.Remove(item);
        }

        #endregion

        #region IList<KeywordCommand> Members

        public int IndexOf(KeywordCommand item)
        {
            return list.IndexOf(item);
        }

        public void Insert(int index, KeywordCommand item)
        {
            list.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        public KeywordCommand this[int index]
        {
            get
            {
                return list[index];
            }
            set
            {
                list[index] = value;
            }
        }

        #endregion
    }
}
