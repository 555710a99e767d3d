/*
 * Builds firearm sales that are still in or past their waiting period and runs each waiting-period
 * e-mail job twice. It counts the mails that reached this test's SMTP listener and checks the
 * rendered body and the sent-mail link. The second run of each job must send nothing, which shows
 * that a buyer is told only once.
 */
using System;
using System.Linq;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Interfaces.EmailServices;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// Axis.Scheduler.Jobs's Email Waiting Period Pre-Completed and Post-Completed jobs through
    /// AxisBusinessService.Implementation's waiting-period e-mails: the buyers of firearms still in their waiting
    /// period are told on the pre-completed template's schedule (template 9), those whose period has ended once on the
    /// post-completed template (10), by AxisBusinessService.Implementation's StoreEmailService to the store's SMTP
    /// server (a listener on 127.0.0.1).
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class WaitingPeriodEmailTests : IDisposable
    {
        private readonly StoreDatabase _store;
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own listener, which is
        /// released in Dispose.
        /// </summary>
        private readonly SmtpListener _smtp = new SmtpListener();

        public WaitingPeriodEmailTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
            // Directs the store's mail to this instance's listener, so the per-address counts
            // asserted later come from this test alone.
            StoreRows.MailThrough(store, _smtp);
        }

        public void Dispose()
        {
            _smtp.Dispose();
        }

        /// <summary>A handgun sold to the customer, held in the store's waiting period until the given end.</summary>
        private int WaitingSale(string firstName, DateTime end)
        {
            // Only the detail is added explicitly. Entity Framework adds the customer, FFL,
            // firearm, product, sale, outbound firearm and period it reaches through navigation
            // properties, and saves them in the same SaveChanges.
            using (var db = new TALLARIOEntities())
            {
                var customer = db.Customers.Add(StoreRows.Customer(_store, firstName, firstName.ToLower() + "@example.com"));
                var ffl = new FFL { TradeName = "Main Street Arms", FFLNumber = "1-23-456-78-9A-12345", DateActive = DateTime.Today.AddYears(-5) }.InStore(_store);
                var firearm = new FirearmInventory
                {
                    Manufacturer = "Ruger", Model = "LCP", SerialNumber = "SN-" + firstName, TypeOfAction = "PISTOL", FFL = ffl,
                    Product = StoreRows.Product(_store, "FA-" + firstName, 300m, 200m), IsLatestRevision = true
                }.InStore(_store);
                var sale = new FirearmTransaction { TransactionDate = DateTime.Today, Customer = customer, EmployeeID = _store.Clerk.EmployeeID, TransactionType = "SALE", TransactionStatus = "C" }.InStore(_store);
                var outbound = new OutboundFirearm { FirearmTransaction = sale, FirearmInventory = firearm, Price = 300m, DispositionDate = end }.InStore(_store);
                var period = new WaitingPeriod { FirearmType = "HANDGUN", Duration = 3 }.InStore(_store);
                // DayOfSale is three days before the end, matching the period's Duration of 3.
                var detail = db.WaitingPeriodDetails.Add(new WaitingPeriodDetail { WaitingPeriod = period, OutboundFirearm = outbound, DayOfSale = end.AddDays(-3), EndDate = end, Active = true });
                db.SaveChanges();
                // The detail id is filled in by SaveChanges, and the tests use it to find which
                // sent mail the row was linked to.
                return detail.WaitingPeriodDetailID;
            }
        }

        [Fact]
        public void PreCompletedMailGoesOnItsTemplatesScheduleOnceToBuyersDue()
        {
            // The one-day TimeSpan is the template's schedule. The braces are placeholders filled
            // from the customer, the firearm and the period's end date.
            StoreRows.EmailTemplate(_store, ReservedEmailTemplateID.WaitingPeriodPreCompletedEmail, "Almost ready",
                "<p>{CustomerFirstName}, your {FirearmDescription} ({SerialNumber}) is ready {EndDate}</p>", TimeSpan.FromDays(1));
            // An end two hours away falls inside the one-day window, so this buyer is due. An end
            // three days away does not, so that buyer gets nothing.
            var end = DateTime.Now.AddHours(2);
            var due = WaitingSale("Kim", end);
            WaitingSale("Lou", DateTime.Now.AddDays(3));

            var email = _store.Locator.GetInstance<IWaitingPeriodPreCompletedEmail>();
            email.SendWaitingPeriodPreCompletedEmails();
            // The second run must not send again, so the due buyer's count stays at 1.
            email.SendWaitingPeriodPreCompletedEmails();

            Assert.Equal((1, 0), (_smtp.MailsTo("kim@example.com"), _smtp.MailsTo("lou@example.com")));
            using (var db = new TALLARIOEntities())
            {
                var sent = db.EmailSents.Single(s => s.ToAddress == "kim@example.com");
                // FirearmDescription renders as the manufacturer and model, and EndDate renders as
                // the end's short date string.
                Assert.Equal("<p>Kim, your Ruger LCP (SN-Kim) is ready " + end.ToShortDateString() + "</p>", sent.BodyText);
                // The waiting-period detail stores the id of the sent mail, which links the record
                // to the message.
                Assert.Equal(sent.EmailSentID, db.WaitingPeriodDetails.Single(d => d.WaitingPeriodDetailID == due).EmailSentPreCompletedID);
            }
        }

        [Fact]
        public void PostCompletedMailTellsEachBuyerWhosePeriodEndedOnce()
        {
            StoreRows.EmailTemplate(_store, ReservedEmailTemplateID.WaitingPeriodPostCompletedEmail, "Ready for pickup", "<p>{CustomerFirstName}, your {FirearmDescription} is ready</p>");
            // This period ended an hour ago, while the other ends three days from now and is still
            // running.
            WaitingSale("Max", DateTime.Now.AddHours(-1));
            WaitingSale("Ned", DateTime.Now.AddDays(3));

            var email = _store.Locator.GetInstance<IWaitingPeriodPostCompletedEmail>();
            email.SendWaitingPeriodPostCompletedEmails();
            // A repeat run must not mail the ended period's buyer a second time.
            email.SendWaitingPeriodPostCompletedEmails();

            Assert.Equal((1, 0), (_smtp.MailsTo("max@example.com"), _smtp.MailsTo("ned@example.com")));
            using (var db = new TALLARIOEntities())
                Assert.Equal("<p>Max, your Ruger LCP is ready</p>", db.EmailSents.Single(s => s.ToAddress == "max@example.com").BodyText);
        }
    }
}
