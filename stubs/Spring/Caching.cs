// Stand-in for Spring.NET's caching types: the two attributes are inert markers (nothing intercepts
// the annotated methods), ICache and AbstractCache are the cache contract the client's cache implements.
using System;
using System.Collections;

namespace Spring.Caching
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CacheResultAttribute : Attribute
    {
        public CacheResultAttribute(string cacheName, string key)
        {
            CacheName = cacheName;
            Key = key;
        }

        public string CacheName { get; private set; }
        public string Key { get; private set; }
        public string TimeToLive { get; set; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class InvalidateCacheAttribute : Attribute
    {
        public InvalidateCacheAttribute(string cacheName)
        {
            CacheName = cacheName;
        }

        public string CacheName { get; private set; }
        public string Keys { get; set; }
    }

    public interface ICache
    {
        int Count { get; }
        ICollection Keys { get; }
        object Get(object key);
        void Insert(object key, object value);
        void Insert(object key, object value, TimeSpan timeToLive);
        void Remove(object key);
        void RemoveAll(ICollection keys);
        void Clear();
    }

    /// <summary>
    /// Inserts go to DoInsert with the cache's TimeToLive unless one is given; Clear removes a copy of the keys.
    /// </summary>
    public abstract class AbstractCache : ICache
    {
        private TimeSpan timeToLive = TimeSpan.FromDays(1);

        public TimeSpan TimeToLive
        {
            get { return timeToLive; }
            set { timeToLive = value; }
        }

        public abstract int Count { get; }
        public abstract ICollection Keys { get; }
        public abstract object Get(object key);
        public abstract void Remove(object key);
        public abstract void RemoveAll(ICollection keys);
        protected abstract void DoInsert(object key, object value, TimeSpan timeToLive);

        public void Insert(object key, object value)
        {
            Insert(key, value, timeToLive);
        }

        public void Insert(object key, object value, TimeSpan timeToLive)
        {
            DoInsert(key, value, timeToLive);
        }

        public virtual void Clear()
        {
            RemoveAll(new ArrayList(Keys));
        }
    }
}
