/*
 * Tests the waiver business service from the locator. The first test checks how a refused key is
 * reported: an HttpListener at the SmartwaiverApiUrl setting's address answers the service's one
 * request with 401, on a background task that returns the key header it received. The second test
 * stores a waiver for a saved customer. xUnit creates a class instance per test and disposes it
 * afterwards, so each test's listener starts in the constructor and closes in Dispose.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using AxisBusinessService.Interfaces.SmartwaiverServices;
using AxisBusinessService.Model.Smartwaiver;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// AxisBusinessService.Implementation's waiver lookup when the waiver service refuses the store's key: the service
    /// (a listener at the address of the SmartwaiverApiUrl setting) answers 401, and the user reads its reason once,
    /// after the business service's "Unable to communicate" text. A participant's waiver is stored for a store that has
    /// no waiver text of its own.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class SmartwaiverErrorTests : IDisposable
    {
        private readonly StoreDatabase _store;
        private readonly HttpListener _waiverService = new HttpListener();

        public SmartwaiverErrorTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
            // HttpListener only accepts a prefix that ends with '/', so the setting must be in
            // that form.
            _waiverService.Prefixes.Add(ConfigurationManager.AppSettings["SmartwaiverApiUrl"]);
            _waiverService.Start();
        }

        public void Dispose()
        {
            // Closing releases the prefix so the next test's listener can register it again.
            _waiverService.Close();
        }

        [Fact]
        public void ARefusedKeyIsReportedOnce()
        {
            using (var db = new TALLARIOEntities())
            {
                // The key the service is expected to send in the sw-api-key header.
                db.SmartwaiverSetups.Add(new SmartwaiverSetup { API4Key = "store-key", RecordLimit = 50 }.InStore(_store));
                db.SaveChanges();
            }
            // GetContext blocks until the business service's request arrives. The listener is
            // already started, so the request is queued even if it comes before this task runs.
            var sentKey = Task.Run(() =>
            {
                var context = _waiverService.GetContext();
                var body = Encoding.UTF8.GetBytes("Invalid API key");
                context.Response.StatusCode = 401;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
                // The header is read after the answer is sent, and it becomes the task's result.
                return context.Request.Headers["sw-api-key"];
            });

            var waivers = _store.Locator.GetInstance<ISmartwaiverBusinessService>();
            // Assert.Throws<Exception> matches only exceptions whose type is exactly Exception,
            // not derived types.
            var error = Assert.Throws<Exception>(() => waivers.GetParticipants(new SmartwaiverParticipantRequest { LastName = "Oakley", CreatedAfterDate = DateTime.Today }));

            // The service's own text, followed by the status code and the listener's body, each
            // appearing once.
            Assert.Equal("Unable to communicate with Smartwaiver. 401 Invalid API key", error.Message);
            // Result waits for the listener task, which ends once the request has been answered.
            Assert.Equal("store-key", sentKey.Result);
        }

        [Fact]
        public void AParticipantsWaiverIsStoredWithoutWaiverText()
        {
            var customer = StoreRows.Customer(_store, "Jordan", "jordan@example.com");
            using (var db = new TALLARIOEntities())
            {
                db.Customers.Add(customer);
                db.SaveChanges();
            }

            var waivers = _store.Locator.GetInstance<ISmartwaiverBusinessService>();
            // True means the call added a waiver record for this participant.
            Assert.True(waivers.AddNewRecordIfNoneExists(new SmartwaiverParticipant { WaiverID = "W-2001", DateCreated = DateTime.Today }, customer));

            using (var db = new TALLARIOEntities())
            {
                // Single also checks that only one waiver row carries this ID.
                Assert.Equal(customer.CustomerID, db.RangeWaivers.Single(r => r.SmartwaiverID == "W-2001").CustomerID);
            }
        }
    }
}
