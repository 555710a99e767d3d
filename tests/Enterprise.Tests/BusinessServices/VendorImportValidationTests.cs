/*
 * Saves one vendor, adds three import rows to the vendor import collection resolved by name, and
 * runs Validate. It then checks which rows stay in the collection, how the kept rows were
 * normalized, and the message map recorded for the row that was moved out. The vendor must be
 * saved first so validation can find it by name.
 */
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.Excel.Interface;
using AxisBusinessService.Excel.Model;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// The Excel vendor import's validation: AxisBusinessService.Implementation's vendor import collection (the import
    /// model "8" of the store's container) and its validator checking each row against the store's vendors.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class VendorImportValidationTests
    {
        /// <summary>
        /// The collection fixture, shared by every test in the collection, so rows saved here stay
        /// for the tests that run after.
        /// </summary>
        private readonly StoreDatabase _store;

        public VendorImportValidationTests(StoreDatabase store)
        {
            _store = store;
            // Points the global ServiceLocator back at this fixture's locator, because other tests
            // may have set their own.
            store.UseLocator();
        }

        [Fact]
        public void ValidRowsStayWithTheirDefaultsAndInvalidOnesAreExcludedWithTheirErrors()
        {
            using (var db = new TALLARIOEntities())
            {
                db.Vendors.Add(new Vendor { VendorName = "Known Vendor" }.InStore(_store));
                db.SaveChanges();
            }
            // The phone type is lowercase "business" but the row is not excluded, so the phone
            // type check ignores case.
            var known = new VendorImport { VendorName = "Known Vendor", PhoneType = "business", Phone = "555-123-4567" };
            var fresh = new VendorImport { VendorName = "New Vendor", PhoneType = "Fax", Phone = "5559876543", BackOrders = "Y" };
            // This row fails four checks at once: a blank required name, a phone type outside the
            // allowed list, a back-orders value other than Y or N, and a six-character zip where
            // five is the maximum.
            var broken = new VendorImport { VendorName = "", PhoneType = "Pager", Phone = "555", BackOrders = "yes", Zip = "820701" };
            var collection = _store.Locator.GetInstance<IImportModelCollection>("8");
            foreach (var row in new[] { known, fresh, broken })
            {
                ((IBaseExcel)collection).Add(row);
            }

            collection.Validate();

            // A vendor already in the store is flagged, not refused; blank flags default to "N" and
            // dashes leave the phone number.
            var imports = (VendorImportCollection)collection;
            // Validate takes the failing row out of the collection itself, so only the two valid
            // rows remain, in the order they were added.
            Assert.Equal(new[] { known, fresh }, imports.ToList());
            Assert.True(known.IsAlreadyInDB);
            Assert.False(fresh.IsAlreadyInDB);
            Assert.Equal("5551234567 N", known.Phone + " " + known.BackOrders);
            Assert.Equal(new object[] { broken }, imports.ExcludedRecords);
            // The expected map pairs each message with the number that validation recorded for it.
            Assert.Equal(new Dictionary<string, int>
            {
                { "Valid values for Back Orders are Y or N.", -1 },
                { "Max length for Zip is 5", 21 },
                { "Required Field Vendor Name missing data.", 0 },
                { "Valid values for Phone Type are Home, Business, Fax, Mobile, Other.", 22 }
            }, imports.ExceptionsByType[broken]);
        }
    }
}
