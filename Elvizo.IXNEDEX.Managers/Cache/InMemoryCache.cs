using System;
using System.Collections;
using System.Linq;
using System.Runtime.Caching;
using Spring.Caching;

namespace Elvizo.IXNEDEX.Managers.Cache
{
    /// <summary>
    /// Implementation of the Spring cache to keep stuff in memory.
    /// </summary>
    public class InMemoryCache : AbstractCache
    {
        /// <summary>
        /// Each instance creates its own named MemoryCache, so instances never share entries.
        /// </summary>
        private readonly MemoryCache cache = new MemoryCache("Spectrum");

        /// <summary>
        /// Gets the size of the number of items currently in memory.
        /// </summary>
        public override int Count
        {
            // Narrowing is safe only while the count stays within int range.
            get { return Convert.ToInt32(cache.GetCount(null)); }
        }

        /// <summary>
        /// Gets the collection of keys in the cache.
        /// </summary>
        public override ICollection Keys
        {
            get
            {
                // Returns a snapshot of the string-form keys at the moment of the call.
                return (from entry in cache select entry.Key).ToList();
            }
        }
        /// <summary>
        /// Gets the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public override object Get(object key)
        {
            return cache.Get(GenerateKey(key));
        }
        /// <summary>
        /// Removes the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        public override void Remove(object key)
        {
            cache.Remove(GenerateKey(key));
        }
        /// <summary>
        /// Removes all.
        /// </summary>
        /// <param name="keys">The keys.</param>
        public override void RemoveAll(ICollection keys)
        {
            foreach (var key in keys)
            {
                cache.Remove(GenerateKey(key));
            }
        }
        /// <summary>
        /// Does the actual insert of the item to the cache.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        /// <param name="timeToLive">The time to live.</param>
        protected override void DoInsert(object key, object value, TimeSpan timeToLive)
        {

            // Expiration is absolute from insert time. A very large timeToLive can overflow
            // DateTime and throw.
            var policy = new CacheItemPolicy() { AbsoluteExpiration = DateTime.Now.Add(timeToLive) };
            cache.Set(GenerateKey(key), value, policy);
        }
        private string GenerateKey(object key)
        {
            // A null key becomes an empty string.
            return Convert.ToString(key);
        }
    }
}
