/*
 * Runs the customer retrieval service from the store fixture's locator against rows seeded through
 * TALLARIOEntities. It covers the full list of active customers with their preferred contact
 * details, a match that records a new email address, and a name search. Customers come from
 * StoreRows.Customer, whose last name the assertions expect to be "Shooter".
 */
using System;
using System.Linq;
using AxisBusinessService.Interfaces.CustomerAdminServices;
using AxisDataService.Interfaces.CustomerAdminService;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// AxisBusinessService.Implementation's customer retrieval on the store database: all the store's active customers,
    /// in the form the customer import takes them, through AxisDataService.Implementation's customer retrieval data
    /// service.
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
                // A preferred cell phone that allows text messages. It shows up below as Voice "N"
                // and Text "Y".
                var phone = new Phone { PhoneNumber = "3075550100", PhoneType = "Cell", PhonePreferred = true, TextMsg = true, DataSyncKey = Guid.NewGuid() }.InStore(_store);
                annie.CustomerXPhones.Add(new CustomerXPhone { Phone = phone }.InStore(_store));
                var gone = StoreRows.Customer(_store, "Gone", "gone@example.com");
                // Deactivated before saving, so the full list must leave this customer out.
                gone.Active = false;
                db.Customers.Add(annie);
                db.Customers.Add(gone);
                db.SaveChanges();
            }

            var customers = _store.Locator.GetInstance<ICustomerRetrievalService>().GetAllCustomers();

            var customer = Assert.Single(customers, c => c.FirstName == "Annie");
            // The date of birth comes back as the string "08/13/1960" (MM/dd/yyyy). The other
            // fields are the email, the phone type and number, and the two flags.
            Assert.Equal("Shooter 08/13/1960 annie@example.com Cell 3075550100 N Y",
                string.Join(" ", customer.LastName, customer.DateOfBirth, customer.EmailAddress, customer.PhoneType, customer.Phone, customer.Voice, customer.Text));
            Assert.DoesNotContain(customers, c => c.FirstName == "Gone");
        }

        [Fact]
        public void AMatchAddsTheNewEmailOnceAsAnActiveAddress()
        {
            using (var db = new TALLARIOEntities())
            {
                var mia = StoreRows.Customer(_store, "Mia", "mia@example.com");
                var address = new Address { Address1 = "9 Range Road", AddressCity = "Laramie", AddressState = "WY", AddressZip = "82070", DataSyncKey = Guid.NewGuid() }.InStore(_store);
                mia.CustomerXAddresses.Add(new CustomerXAddress { Address = address }.InStore(_store));
                db.Customers.Add(mia);
                db.SaveChanges();
            }
            // The name and address match the seeded customer, while the email is new.
            var request = new CustomerSearchRequest { FirstName = "Mia", LastName = "Shooter", Address1 = "9 Range Road", City = "Laramie", State = "WY", Zip = "82070", Email = "mia.new@example.com" };

            var retrieval = _store.Locator.GetInstance<ICustomerRetrievalService>();
            retrieval.GetCustomerMatch(request);
            // Matching twice must still leave a single active Email row for the new address, so a
            // repeat match adds nothing.
            retrieval.GetCustomerMatch(request);

            using (var db = new TALLARIOEntities())
                Assert.Equal(new[] { true }, db.Emails.Where(e => e.EmailAddr == "mia.new@example.com").Select(e => e.Active).ToList());
        }

        [Fact]
        public void TheSearchByNameFindsTheCustomerWhateverTheCase()
        {
            using (var db = new TALLARIOEntities())
            {
                db.Customers.Add(StoreRows.Customer(_store, "Quincy", "quincy@example.com"));
                db.SaveChanges();
            }

            // The first name is lower case and the last name is upper case with a trailing space,
            // yet exactly one customer is found. Name matching therefore ignores case and that
            // space. Phone is given as an empty string.
            var found = _store.Locator.GetInstance<ICustomerRetrievalService>().GetCustomerByRequest(new CustomerSearchRequest { Phone = "", FirstName = "quincy", LastName = "SHOOTER " });

            Assert.Equal("Quincy", Assert.Single(found).FirstName);
        }
    }
}
