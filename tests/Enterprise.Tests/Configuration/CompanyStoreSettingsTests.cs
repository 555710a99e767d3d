/*
 * Builds the company store settings with the locator's logging service and checks that the store
 * id, company, key, name and database version come from the store flagged as installed.
 */
using Enterprise.Tests.DataLayer;
using FenveNor.Services.Configuration;
using FenveNor.Services.Core.Logging;
using Xunit;

namespace Enterprise.Tests.Configuration
{
    [Collection(StoreDatabaseCollection.Name)]
    public class CompanyStoreSettingsTests
    {
        private readonly StoreDatabase _store;

        public CompanyStoreSettingsTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void SettingsComeFromTheInstalledStoreAndItsCompany()
        {
            var settings = new CompanyStoreSettings(_store.Locator.GetInstance<ILoggingService>());

            Assert.Equal(_store.InstalledStore.CompanyStoreID, settings.StoreId);
            // The other store belongs to the same company, so this shows the settings pick the
            // installed store and not just any store of the company.
            Assert.NotEqual(_store.OtherStore.CompanyStoreID, settings.StoreId);
            Assert.Equal(_store.Company.CompanyID, settings.CompanyId);
            Assert.Equal(("MS-01", "Main Street", "Rimfire Outfitters", "7.2"), (settings.StoreKey, settings.StoreName, settings.CompanyName, settings.DbVersion));
        }
    }
}
