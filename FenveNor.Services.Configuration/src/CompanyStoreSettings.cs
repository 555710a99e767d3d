/*
 * Loads the installed company store's ids, names and database version from the TALLARIO data
 * context and exposes them through read-only properties. The values sit in static fields, so every
 * instance shares them. Each construction calls SetCompanyStore, which skips the query once a load
 * has succeeded. If no store is flagged as installed, a critical message is logged, the properties
 * keep their defaults (0 or null), and the next construction queries again.
 */
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using FenveNor.Services.Core.Configuration;
using FenveNor.Services.Core.Logging;

namespace FenveNor.Services.Configuration
{
    [Export(typeof(ICompanyStoreSettings))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class CompanyStoreSettings : ICompanyStoreSettings
    {
        private readonly ILoggingService _loggingService;
        /// <summary>
        /// Set only after a matching store is found, so a failed lookup is retried by later
        /// instances instead of being remembered.
        /// </summary>
        private static bool _isSet;
        private static int _storeId;
        private static int _companyId;
        private static string _storeKey;
        private static string _companyName;
        private static string _storeName;
        private static string _dbVersion;

        public int StoreId => _storeId;

        public int CompanyId => _companyId;

        public string StoreKey => _storeKey;

        public string CompanyName => _companyName;

        public string StoreName => _storeName;

        public string DbVersion => _dbVersion;

        [ImportingConstructor]
        public CompanyStoreSettings(ILoggingService loggingService)
        {
            _loggingService = loggingService;
            SetCompanyStore();
        }

        private void SetCompanyStore()
        {
            if (_isSet)
                return;

            using (var db = new TALLARIOEntities())
            {
                // No ordering is applied, so if several rows have IsInstalledStore set, which one
                // wins is up to the database.
                var companyStore = db.CompanyStores.FirstOrDefault(x => x.IsInstalledStore);

                if (companyStore == null)
                {
                    _loggingService.WriteCritical($"Could not configure {nameof(CompanyStoreSettings)}");
                    return;
                }

                _isSet = true;
                _companyId = companyStore.CompanyID;
                _storeId = companyStore.CompanyStoreID;
                _storeKey = companyStore.StoreKey;
                // Company is read through the store's navigation property, inside the using block
                // while the context is still open.
                _companyName = companyStore.Company.CompanyName;
                _storeName = companyStore.StoreName;
                _dbVersion = companyStore.DbVersion;
            }
        }
    }
}
