// Stand-in for EpBase.Util (an outside library that no registry serves): cache items that own
// resources, and a dictionary of them that releases every item when it is disposed.
using System;
using System.Collections.Generic;

namespace EpBase.Util
{
    /// <summary>
    /// A cache entry that owns a T and what it was loaded from; disposing it releases them.
    /// </summary>
    public abstract class DisposableCacheItem<T> : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected abstract void Dispose(bool disposing);
    }

    public class DictionaryForDisposableCache<TKey, TValue> : Dictionary<TKey, TValue>, IDisposable
        where TValue : IDisposable
    {
        /// <summary>
        /// Disposes every cached item and empties the cache.
        /// </summary>
        public void Dispose()
        {
            foreach (var item in Values)
                item.Dispose();
            Clear();
        }
    }
}
