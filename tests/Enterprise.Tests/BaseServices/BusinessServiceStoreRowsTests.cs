/*
 * Checks that customer administration lists only active identification types of the current store.
 * The test seeds three rows through the store fixture: one active in the store, one inactive, and
 * one moved to the fixture's other store. It then resolves the customer admin service from the
 * fixture's locator and expects just the first name back.
 */
using System.Linq;
using AxisBusinessService.Implementation.CustomerAdminServices;
using AxisBusinessService.Interfaces.CustomerAdminServices;
using Enterprise.Tests.BusinessServices;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BaseServices
{
    using IdentificationType = TALLARIO.DataLayer.IdentificationType;

    /// <summary>
    /// AxisBaseBusinessService.Implementation's rule that a business service keeps only the active rows of the current
    /// company and store, as AxisBusinessService.Implementation's customer administration applies it to the
    /// identification types it lists, on the store database.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class BusinessServiceStoreRowsTests
    {
        private readonly StoreDatabase _store;

        public BusinessServiceStoreRowsTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void OnlyActiveRowsOfTheCurrentCompanyAndStoreAreKept()
        {
            using (var db = new TALLARIOEntities())
            {
                // Each row is made through InStore; the next lines override Active or StoreID so
                // that exactly two rows must be filtered out.
                db.IdentificationTypes.Add(new IdentificationType { IdentificationName = "Driver License" }.InStore(_store));
                var retired = new IdentificationType { IdentificationName = "Hunting License" }.InStore(_store);
                retired.Active = false;
                db.IdentificationTypes.Add(retired);
                var elsewhere = new IdentificationType { IdentificationName = "Passport" }.InStore(_store);
                // Same company, different store, so this row checks the store filter rather than
                // the company filter.
                elsewhere.StoreID = _store.OtherStore.CompanyStoreID;
                db.IdentificationTypes.Add(elsewhere);
                db.SaveChanges();
            }

            // GetAllIdentificationTypes is called on the concrete CustomerAdminService, so the
            // locator's instance is cast to it.
            var service = (CustomerAdminService)_store.Locator.GetInstance<ICustomerAdminService>();

            Assert.Equal(new[] { "Driver License" }, service.GetAllIdentificationTypes().Select(t => t.IdentificationName));
        }
    }
}
