/*
 * Stores and reads values in the shared Enterprise Library cache manager named "CacheManager".
 * Each user gets a separate key space because Add, Contains, GetData, Remove and the indexer all
 * rewrite their key through makeUserKey. The user name is read from UserContext on every call, so
 * keys follow that context's current user. Count and Flush are passed through unchanged and act on
 * all users' entries.
 */
using System.Collections.Specialized;
using System.ComponentModel.Composition;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace VALSAVEX.Common.Infrastructure.Caching
{

    [ConfigurationElementType(typeof(CustomCacheManagerData))]
    [Export(typeof(ICacheManager))]
    public class PerUserCacheManager : ICacheManager
    {

        private UserContext _userContext;
        private ICacheManager _cacheManager = CacheFactory.GetCacheManager("CacheManager");

        /// <summary>
        /// Accepts a configuration collection but ignores its settings; construction is the same as
        /// the parameterless form.
        /// </summary>
        public PerUserCacheManager(NameValueCollection collection)
            : this()
        {
            
        }

        public PerUserCacheManager()
        {
            // UserContext is resolved once, here, so ServiceLocator.Current must be set up before
            // this class is created.
            _userContext = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<UserContext>();
        }

        public void Add(string key, object value, CacheItemPriority scavengingPriority, ICacheItemRefreshAction refreshAction, params ICacheItemExpiration[] expirations)
        {
            _cacheManager.Add(makeUserKey(key), value, scavengingPriority, refreshAction, expirations);
        }

        public void Add(string key, object value)
        {
            _cacheManager.Add(makeUserKey(key), value);
        }

        public bool Contains(string key)
        {
            return _cacheManager.Contains(makeUserKey(key));
        }

        public int Count
        {
            get { return _cacheManager.Count;  }
        }

        public void Flush()
        {
            _cacheManager.Flush();
        }

        public object GetData(string key)
        {
            return _cacheManager.GetData(makeUserKey(key));
        }

        public void Remove(string key)
        {
            _cacheManager.Remove(makeUserKey(key));
        }

        public object this[string key]
        {
            get { return _cacheManager[makeUserKey(key)];  }
        }

        private string makeUserKey(string key)
        {
            // The user name is preceded by its length, so no two user/key pairs yield the same key.
            string userName = _userContext.UserName ?? string.Empty;
            // For user "ann" and key "Total" the result is "3:annTotal"; a null user name gives
            // "0:Total".
            return string.Format("{0}:{1}{2}", userName.Length, userName, key);
        }
    }
}
