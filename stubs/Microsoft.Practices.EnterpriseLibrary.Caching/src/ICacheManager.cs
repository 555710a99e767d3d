// Stand-in for Enterprise Library's caching interfaces (the library is not served here): the
// cache manager, item priority, refresh action and expiration contracts that the code uses.
namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
    /// <summary>
    /// A named cache of keyed items.
    /// </summary>
    public interface ICacheManager
    {
        /// <summary>Adds or replaces an item with normal priority and no expiration.</summary>
        void Add(string key, object value);

        /// <summary>Adds or replaces an item; the refresh action is told when the item leaves the cache.</summary>
        void Add(string key, object value, CacheItemPriority scavengingPriority, ICacheItemRefreshAction refreshAction, params ICacheItemExpiration[] expirations);

        /// <summary>True when an unexpired item is held under the key.</summary>
        bool Contains(string key);

        /// <summary>The number of items held.</summary>
        int Count { get; }

        /// <summary>Removes every item.</summary>
        void Flush();

        /// <summary>The item under the key, or null.</summary>
        object GetData(string key);

        /// <summary>Removes the item under the key, if any.</summary>
        void Remove(string key);

        /// <summary>The item under the key, or null.</summary>
        object this[string key] { get; }
    }

    /// <summary>
    /// How readily an item may be dropped when memory runs short.
    /// </summary>
    public enum CacheItemPriority
    {
        None = 0,
        Low = 1,
        Normal = 2,
        High = 3,
        NotRemovable = 4
    }

    /// <summary>
    /// Why an item left the cache.
    /// </summary>
    public enum CacheItemRemovedReason
    {
        Expired = 0,
        Removed = 1,
        Scavenged = 2,
        Unknown = 9999
    }

    /// <summary>
    /// Called when an item leaves the cache, so it can be rebuilt.
    /// </summary>
    public interface ICacheItemRefreshAction
    {
        void Refresh(string removedKey, object expiredValue, CacheItemRemovedReason removalReason);
    }

    /// <summary>
    /// A rule that says when an item is out of date.
    /// </summary>
    public interface ICacheItemExpiration
    {
        bool HasExpired();
    }
}
