// Stand-in for Enterprise Library's CacheFactory and cache manager (the library is not served
// here). Each named cache manager keeps its items in its own System.Runtime.Caching.MemoryCache.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.Caching;

namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
    /// <summary>
    /// Hands out one cache manager per name.
    /// </summary>
    public static class CacheFactory
    {
        /// <summary>
        /// The name of the manager returned when none is named; with no configuration file it is
        /// a cache of its own.
        /// </summary>
        public const string DefaultCacheManagerName = "Cache Manager";

        private static readonly ConcurrentDictionary<string, ICacheManager> Managers = new ConcurrentDictionary<string, ICacheManager>();

        public static ICacheManager GetCacheManager()
        {
            return GetCacheManager(DefaultCacheManagerName);
        }

        public static ICacheManager GetCacheManager(string cacheManagerName)
        {
            if (string.IsNullOrEmpty(cacheManagerName)) throw new ArgumentException("A cache manager name is required.", nameof(cacheManagerName));
            return Managers.GetOrAdd(cacheManagerName, name => new CacheManager(name));
        }
    }

    /// <summary>
    /// A cache manager over a MemoryCache. Expirations are checked whenever an item is read.
    /// </summary>
    public class CacheManager : ICacheManager
    {
        private readonly MemoryCache _cache;

        public CacheManager(string name)
        {
            _cache = new MemoryCache(name);
        }

        public void Add(string key, object value)
        {
            Add(key, value, CacheItemPriority.Normal, null);
        }

        public void Add(string key, object value, CacheItemPriority scavengingPriority, ICacheItemRefreshAction refreshAction, params ICacheItemExpiration[] expirations)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));

            var entry = new Entry(value, refreshAction, expirations ?? new ICacheItemExpiration[0]);
            // Low, Normal and High all become MemoryCache's Default priority in this stub, so
            // unlike Enterprise Library's scavenging they do not decide which items are dropped
            // first.
            var policy = new CacheItemPolicy
            {
                Priority = scavengingPriority == CacheItemPriority.NotRemovable
                    ? System.Runtime.Caching.CacheItemPriority.NotRemovable
                    : System.Runtime.Caching.CacheItemPriority.Default,
                RemovedCallback = args => OnRemoved(args)
            };
            _cache.Set(key, entry, policy);
        }

        public bool Contains(string key)
        {
            return Read(key) != null;
        }

        public int Count
        {
            get { return (int)_cache.GetCount(); }
        }

        public void Flush()
        {
            foreach (var key in _cache.Select(item => item.Key).ToList())
            {
                _cache.Remove(key);
            }
        }

        public object GetData(string key)
        {
            return Read(key)?.Value;
        }

        public void Remove(string key)
        {
            _cache.Remove(key);
        }

        public object this[string key]
        {
            get { return GetData(key); }
        }

        private Entry Read(string key)
        {
            var entry = _cache.Get(key) as Entry;
            if (entry == null) return null;

            // Expired items are only found here, on read; Enterprise Library also sweeps expired
            // items on a background poll and calls their refresh actions then, which this stub
            // never does.
            if (entry.Expirations.Any(expiration => expiration.HasExpired()))
            {
                entry.Expired = true;
                _cache.Remove(key);
                return null;
            }

            return entry;
        }

        private static void OnRemoved(CacheEntryRemovedArguments args)
        {
            var entry = args.CacheItem.Value as Entry;
            if (entry?.RefreshAction == null) return;

            CacheItemRemovedReason reason;
            if (entry.Expired || args.RemovedReason == CacheEntryRemovedReason.Expired)
                reason = CacheItemRemovedReason.Expired;
            else if (args.RemovedReason == CacheEntryRemovedReason.Removed)
                reason = CacheItemRemovedReason.Removed;
            else if (args.RemovedReason == CacheEntryRemovedReason.Evicted)
                reason = CacheItemRemovedReason.Scavenged;
            else
                reason = CacheItemRemovedReason.Unknown;

            entry.RefreshAction.Refresh(args.CacheItem.Key, entry.Value, reason);
        }

        private sealed class Entry
        {
            public Entry(object value, ICacheItemRefreshAction refreshAction, ICacheItemExpiration[] expirations)
            {
                Value = value;
                RefreshAction = refreshAction;
                Expirations = expirations;
            }

            public object Value { get; }
            public ICacheItemRefreshAction RefreshAction { get; }
            public ICacheItemExpiration[] Expirations { get; }
            public bool Expired { get; set; }
        }
    }
}
