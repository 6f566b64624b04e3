/*
 * A dictionary capped at maxSize entries that keeps keys in insertion order and evicts the oldest
 * key when a new one arrives at capacity.
 */
using System.Collections.Generic;

namespace Elvizo.IXNEDEX.Core.Collections
{
    public class SizedDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        readonly int maxSize;
        readonly IList<TKey> queue;

        public SizedDictionary( int maxSize )
        {
            this.maxSize = maxSize;
            this.queue = new List<TKey>( maxSize );
        }

        public new void Clear()
        {
            queue.Clear();
            base.Clear();
        }

        /// <summary>
        /// Hides the base Add, so calls made through a Dictionary reference skip the queue and the
        /// cap; example with maxSize 2: adding a, b, c evicts a and returns its value.
        /// </summary>
        public TValue Add( TKey key, TValue value )
        {
            TValue removed = default( TValue );
            if ( queue.Count == maxSize )
            {
                removed = Remove( queue[ 0 ] );
            }
            queue.Add( key );
            base.Add( key, value );

            return removed;
        }

        /// <summary>
        /// Reads this[key] first, so an absent key throws KeyNotFoundException before anything is
        /// removed.
        /// </summary>
        public new TValue Remove( TKey key )
        {
            var value = this[ key ];
            queue.Remove( key );
            base.Remove( key );

            return value;
        }
    }
}
