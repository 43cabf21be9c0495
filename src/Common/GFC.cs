using System;
using System.Linq;

namespace exMath.Common
{
    /// <summary>
    /// Handles Function Caching.
    /// </summary>
    public class GFC
    {
        /// <summary>
        /// This collection stores all the caches, with the FunctionID as key, and a <see cref="FunctionCache" /> as object.
        /// </summary>
        private static System.Collections.Hashtable _cache = new System.Collections.Hashtable();

        /// <summary>
        /// Indicates wheter GFC should cache a function or not. Use this for debugging/testing purpordes.
        /// </summary>
        private static bool _performCaching = true;

        /// <summary>
        /// Gets or sets the value to indicate if <see cref="GFC" /> must cache the Function or not. Use for debugging/testing purpordes.
        /// </summary>
        public static bool PerformCaching
        {
            get
            {
                return _performCaching;
            }
            set
            {
                _performCaching = value;
            }
        }

        /// <summary>
        /// Caches a <see cref="FunctionCache"/> in the collection.
        /// </summary>
        public static void SetCacheItem(string FunctionID, FunctionCache Cache)
        {
            // With caching off, nothing is stored and GetCacheItem keeps returning empty caches.
            if (PerformCaching)
            {
                Cache.TimeStamp = DateTime.Now;
                _cache[FunctionID] = Cache;
            }
        }

        /// <summary>
        /// Takes a <see cref="FunctionCache"/> from the collection.
        /// </summary>
        public static FunctionCache GetCacheItem(string FunctionID)
        {
            // A miss returns a fresh unregistered cache, which only becomes shared once
            // SetCacheItem stores it.
            if (_cache[FunctionID] == null)
                return new FunctionCache();
            return (FunctionCache)_cache[FunctionID];
        }

        /// <summary>
        /// Empties the cache.
        /// </summary>
        public static void Clear()
        {
            _cache.Clear();
        }
    }
}
