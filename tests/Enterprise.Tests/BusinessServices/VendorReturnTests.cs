/*
 * Saves a vendor return and a second vendor. It then sends the save business service a model that
 * carries the existing return's id with a new RMA number and the other vendor, and reads the row
 * back to check that both changes were written.
 */
using System;
using AxisBusinessService.Interfaces.ReturnedServices;
using AxisBusinessService.Model.DataModels;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// AxisBusinessService.Implementation's saving of a return to a vendor on the store database.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class VendorReturnTests
    {
        private readonly StoreDatabase _store;

        public VendorReturnTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void AnEditedHeaderIsSaved()
        {
            // Declared outside the using block so the ids that SaveChanges fills in are still
            // available after the context is disposed.
            VendorReturn vendorReturn;
            Vendor otherVendor;
            using (var db = new TALLARIOEntities())
            {
                var vendor = db.Vendors.Add(new Vendor { VendorName = "Return Arms", VendorTerms = "Net 30" }.InStore(_store));
                otherVendor = db.Vendors.Add(new Vendor { VendorName = "Return Optics", VendorTerms = "Net 30" }.InStore(_store));
                vendorReturn = db.VendorReturns.Add(new VendorReturn { Vendor = vendor, RMANumber = "RMA-100", ReturnDate = DateTime.Today }.InStore(_store));
                db.SaveChanges();
            }

            // Passing the existing return's id makes this an update of that row, not a new return.
            _store.Locator.GetInstance<ISaveVendorReturnBusinessService>().SaveVendorReturn(new VendorReturnModel
            {
                Id = vendorReturn.VendorReturnID,
                RMANumber = "RMA-101",
                ReturnDate = DateTime.Today,
                VendorId = otherVendor.VendorID
            });

            // A fresh context reads the row from the database, not from the first context's
            // tracked copy.
            using (var db = new TALLARIOEntities())
            {
                var saved = db.VendorReturns.Find(vendorReturn.VendorReturnID);
                Assert.Equal("RMA-101", saved.RMANumber);
                Assert.Equal(otherVendor.VendorID, saved.VendorID);
            }
        }
    }
}
