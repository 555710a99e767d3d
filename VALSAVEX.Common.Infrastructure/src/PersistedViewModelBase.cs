/*
 * Keeps a view model's state object in the default Enterprise Library cache under a string key. It
 * can be saved, read back, tested for and removed by any instance that uses the same key.
 */
using Microsoft.Practices.EnterpriseLibrary.Caching;
using VALSAVEX.Common.Infrastructure.Extensions;

namespace VALSAVEX.Common.Infrastructure
{
    public abstract class PersistedViewModelBase<TObjectData> : ViewModelBase
        where TObjectData : class
        {
        private ICacheManager _cache;
        private string _cacheKey;

        public PersistedViewModelBase(string cacheKey)
        {
            _cache = CacheFactory.GetCacheManager();
            _cacheKey = cacheKey;
        }

        protected TObjectData StateData
        {
            get
            {
                // Returns null when no entry exists. An entry of another type stored under the
                // same key makes the explicit cast throw.
                return HasState() ? (TObjectData)_cache.GetData(_cacheKey) : null;
            }
        }

        protected bool HasState()
        {
            return _cache.Contains(_cacheKey);
        }

        protected void SaveState(TObjectData stateData)
        {
            _cache.AddOrUpdate(_cacheKey, stateData);
        }

        protected void ClearState()
        {
            _cache.Remove(_cacheKey);
        }

        /// <summary>
        /// Changing the key only redirects later calls; the entry stored under the old key stays in
        /// the cache.
        /// </summary>
        protected string CacheKey
        {
            get { return _cacheKey; }
            set { _cacheKey = value; }
        }
    }
}
