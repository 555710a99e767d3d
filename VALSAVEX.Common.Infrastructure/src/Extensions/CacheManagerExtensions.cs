using Microsoft.Practices.EnterpriseLibrary.Caching;

namespace VALSAVEX.Common.Infrastructure.Extensions
{
    public static class CacheManagerExtensions
    {
        /// <summary>
        /// Stores the value under the key, replacing any value already cached there.
        /// </summary>
        public static void AddOrUpdate(this ICacheManager cache, string key, object value)
        {
            if (cache.Contains(key))
            {
                cache.Remove(key);
            }

            cache.Add(key, value);
        }
    }
}
