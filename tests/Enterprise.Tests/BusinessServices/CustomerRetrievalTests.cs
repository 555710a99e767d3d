using System;
using AxisBusinessService.Interfaces.CustomerAdminServices;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// 026's customer retrieval on the store database: all the store's active customers, in the form
    /// the customer import takes them, through 031's customer retrieval data service.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class CustomerRetrievalTests
    {
        private readonly StoreDatabase _store;

        public CustomerRetrievalTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void AllActiveCustomersComeBackWithTheirPreferredEmailAndPhone()
        {
            using (var db = new TALLARIOEntities())
            {
                var annie = StoreRows.Customer(_store, "Annie", "annie@example.com");
                annie.DateOfBirth = new DateTime(1960, 8, 13);
                var phone = new Phone { PhoneNumber = "3075550100", PhoneType = "Cell", PhonePreferred = true, TextMsg = true, DataSyncKey = Guid.NewGuid() }.InStore(_store);
                annie.CustomerXPhones.Add(new CustomerXPhone { Phone = phone }.InStore(_store));
                var gone = StoreRows.Customer(_store, "Gone", "gone@example.com");
                gone.Active = false;
                db.Customers.Add(annie);
                db.Customers.Add(gone);
                db.SaveChanges();
            }

            var customers = _store.Locator.GetInstance<ICustomerRetrievalService>().GetAllCustomers();

            var customer = Assert.Single(customers, c => c.FirstName == "Annie");
            Assert.Equal("Shooter 08/13/1960 annie@example.com Cell 3075550100 N Y",
                string.Join(" ", customer.LastName, customer.DateOfBirth, customer.EmailAddress, customer.PhoneType, customer.Phone, customer.Voice, customer.Text));
            Assert.DoesNotContain(customers, c => c.FirstName == "Gone");
        }
    }
}
