/*
 * Seeds handgun sales, asks the form service whether 3310-4 forms are due, sends the job's desktop
 * notice to a subscriber across application domains, and checks that recording the form clears the
 * due flag. The hub, the subscriber and the scheduler side each run in their own OwnDomain and are
 * reached through MarshalByRefObject proxies. WaitFor polls because delivery and group membership
 * at the hub happen asynchronously.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Axis.SignalR.Client.Implementation;
using Axis.SignalR.Client.Interfaces;
using Axis.SignalR.Messages;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisConstantLibrary;
using Enterprise.Tests.BusinessServices;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.Messaging
{
    /// <summary>
    /// Axis.Scheduler.Jobs's Form 3310 Notifications job: AxisBusinessService.Implementation's form service, as the job
    /// resolves it, finds the store's customers who took more than one handgun within five business days, one of them
    /// today; the job's desktop notice then goes through Axis.SignalR.Client.Implementation's notification client, as
    /// the container exports it, to the hub stand-in and its subscriber, each in a domain of its own as in the hub
    /// test.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class Form3310NotificationTests
    {
        private readonly StoreDatabase _store;

        public Form3310NotificationTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        /// <summary>The scheduler's side: the notice sent as the job sends it, through the exported client.</summary>
        public class JobNotifier : MarshalByRefObject
        {
            /// <summary>
            /// Runs in the scheduler's domain. It builds a MEF container over the client's assembly
            /// and takes its exported INotificationMessageClient, so the send goes through that
            /// export rather than a client built here.
            /// </summary>
            public void Publish(string title, string message)
            {
                var catalog = new AssemblyCatalog(typeof(NotificationMessageClient).Assembly);
                new CompositionContainer(catalog).GetExportedValue<INotificationMessageClient>()
                    .SendMessage(new DesktopNotificationMessage { Title = title, Message = message });
            }
        }

        /// <summary>
        /// Adds one completed sale of a new pistol to the given customer. The whole graph,
        /// including the license, product, transaction and outbound row, is added through the
        /// outbound row.
        /// </summary>
        private void Sold(TALLARIOEntities db, Customer customer, int storeId, DateTime disposed)
        {
            var firearm = new FirearmInventory
            {
                Manufacturer = "Glock", Model = "19", SerialNumber = "G19-" + Guid.NewGuid().ToString("N").Substring(0, 6), TypeOfAction = "Pistol ",
                FFL = new FFL { TradeName = "Main Street Arms", DateActive = DateTime.Today.AddYears(-5) }.InStore(_store),
                Product = StoreRows.Product(_store, "G19-" + Guid.NewGuid().ToString("N").Substring(0, 6), 500m, 350m), IsLatestRevision = true
            }.InStore(_store);
            var sale = new FirearmTransaction { TransactionDate = disposed, Customer = customer, EmployeeID = _store.Clerk.EmployeeID, TransactionType = "sale", TransactionStatus = "C" }.InStore(_store);
            var outbound = new OutboundFirearm { FirearmTransaction = sale, FirearmInventory = firearm, Price = 500m, DispositionDate = disposed }.InStore(_store);
            // InStore sets the installed store, so the sale and the outbound row are moved to
            // storeId afterwards to place a sale at another store.
            outbound.StoreID = sale.StoreID = storeId;
            db.OutboundFirearms.Add(outbound);
        }

        /// <summary>
        /// Polls every 100 ms and gives up after 20 seconds, returning false so the caller's
        /// Assert.True fails instead of hanging.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(20)) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        [Fact]
        public void TodaysSecondHandgunIsAnnouncedUntilItsFormIsMade()
        {
            int buyer;
            using (var db = new TALLARIOEntities())
            {
                // The pistol type is linked to the 3310_4 document.
                db.FirearmTypes.Add(new FirearmType { TypeName = "Pistol", Active = true, AxisDocuments = { new AxisDocument { DocumentName = "3310_4" } } });
                var pat = db.Customers.Add(StoreRows.Customer(_store, "Pat", "pat@example.com"));
                // This customer has two handgun sales two days apart with the second today, so
                // they are the one who qualifies.
                Sold(db, pat, _store.InstalledStore.CompanyStoreID, DateTime.Today.AddDays(-2));
                Sold(db, pat, _store.InstalledStore.CompanyStoreID, DateTime.Today);
                // The second customer has only one sale, so they do not qualify.
                Sold(db, db.Customers.Add(StoreRows.Customer(_store, "Quin", "quin@example.com")), _store.InstalledStore.CompanyStoreID, DateTime.Today);
                var elsewhere = db.Customers.Add(StoreRows.Customer(_store, "Rae", "rae@example.com"));
                // The third customer's two sales are at the other store, and the second falls in
                // the last second of today.
                Sold(db, elsewhere, _store.OtherStore.CompanyStoreID, DateTime.Today);
                Sold(db, elsewhere, _store.OtherStore.CompanyStoreID, DateTime.Today.AddDays(1).AddSeconds(-1));
                db.SaveChanges();
                buyer = pat.CustomerID;
            }
            var forms = _store.Locator.GetInstance<IForm3310BusinessService>();

            // The seeded sales make a 3310-4 due but not a 3310-12.
            Assert.True(forms.CheckForFormsToGenerate(FirearmDocumentType.Document33104, DateTime.Today));
            Assert.False(forms.CheckForFormsToGenerate(FirearmDocumentType.Document33112, DateTime.Today));

            using (var hubDomain = new OwnDomain("Hub"))
            using (var subscriberDomain = new OwnDomain("Desktop"))
            using (var schedulerDomain = new OwnDomain("Scheduler"))
            {
                var hub = hubDomain.Create<NotificationHubTests.HubHost>();
                hub.Start(ConfigurationManager.AppSettings["MessagingServiceUrl"]);
                var desktop = subscriberDomain.Create<NotificationHubTests.NotificationPeer>();
                desktop.SubscribeToDesktopNotifications();
                // The test waits until the hub counts one subscriber before publishing, since the
                // client does not wait to be added to the group.
                Assert.True(WaitFor(() => desktop.SubscriberCount(typeof(DesktopNotificationMessage)) == 1));

                schedulerDomain.Create<JobNotifier>().Publish("New 3310-4 Forms!", "There are new 3310-4 forms to generate.");

                Assert.True(WaitFor(() => desktop.Received.Length > 0));
                // Exactly one notice arrives, tagged with its title.
                Assert.Equal(new[] { "desktop New 3310-4 Forms!" }, desktop.Received);
                // The hub is stopped before the using blocks dispose the three domains.
                hub.Stop();
            }

            // The form made now covers today's sales so far; the other store's later sale is not this store's.
            using (var db = new TALLARIOEntities())
            {
                db.Form3310.Add(new Form3310 { CustomerID = buyer, FormNumber = 4, GenDate = DateTime.Today }.InStore(_store));
                db.SaveChanges();
            }
            // Once the buyer's form dated today is saved, no 3310-4 is due.
            Assert.False(forms.CheckForFormsToGenerate(FirearmDocumentType.Document33104, DateTime.Today));
        }
    }
}
