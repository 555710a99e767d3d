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
    /// Axis.Scheduler.Jobs's EmailDeclinedMembershipPayments job through AxisBusinessService.Implementation's
    /// declined-membership e-mail: the store's template filled from the declined payments as the processing job leaves
    /// them, sent by AxisBusinessService.Implementation's StoreEmailService to the store's SMTP server (a listener on
    /// 127.0.0.1), logged as sent.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class DeclinedMembershipEmailTests : IDisposable
    {
        private readonly StoreDatabase _store;
        /// <summary>
        /// A new listener per test instance; Messages and MailsTo read what it received.
        /// </summary>
        private readonly SmtpListener _smtp = new SmtpListener();

        public DeclinedMembershipEmailTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
            // Sets the store's SMTP settings to this listener before any mail is sent.
            StoreRows.MailThrough(store, _smtp);
        }

        public void Dispose()
        {
            _smtp.Dispose();
        }

        [Fact]
        public void EachMembersDeclinesAreMailedOnceInTheFilledTemplate()
        {
            // Keeps the two payment ids so the link to the sent mail can be checked later.
            var payments = AddDeclinedMember("Gus");
            using (var db = new TALLARIOEntities())
            {
                // The placeholders in braces are replaced from the member's data. The expected
                // result is spelled out in the assertion on the logged body.
                db.EmailTemplates.Add(new EmailTemplate
                {
                    ReservedEmailTemplateID = (int)ReservedEmailTemplateID.MembershipDeclined,
                    EmailName = "Declined",
                    Subject = "Your card was declined",
                    BodyText = "<p>Dear {CustomerFirstName},</p><p>your {MembershipName} payment of {MembershipRecurringPrice}</p>"
                               + "<p>on {ProcessDate} was declined {Count} times.</p>"
                }.InStore(_store));
                db.SaveChanges();
            }

            var email = _store.Locator.GetInstance<IMembershipDeclinedEmail>();
            email.SendDeclinedMembershipsEmails();
            // The second run must not mail again. The assertions show each decline then carries
            // the EmailSentID of the first mail.
            email.SendDeclinedMembershipsEmails();

            // One mail for both declines, sent and logged with the filled body: the latest decline's
            // date, their count, the recurring price as currency.
            var mail = Assert.Single(_smtp.Messages, m => m.Key.Contains("gus@example.com"));
            // The raw message received by the listener carries the template's subject as its
            // Subject header.
            Assert.Contains("Subject: Your card was declined", mail.Value);
            using (var db = new TALLARIOEntities())
            {
                var sent = db.EmailSents.Single(s => s.ToAddress == "gus@example.com");
                Assert.Equal((short)EmailStatusEnum.WasSuccessful, sent.SentStatus);
                // Worked example: the name is "Range Pass Gus", and the price is the recurring
                // amount of 35, formatted as currency in the current culture. The date is
                // yesterday, the later of the two declines, and the count is 2.
                Assert.Equal("<p>Dear Gus,</p><p>your Range Pass Gus payment of " + string.Format("{0:C}", 35m) + "</p>"
                             + "<p>on " + DateTime.Today.AddDays(-1).ToString("MM/dd/yyyy") + " was declined 2 times.</p>", sent.BodyText);
                Assert.All(payments, id => Assert.Equal(sent.EmailSentID, db.MembershipRecurringPayments.Single(p => p.MembershipRecurringPaymentID == id).EmailSentID));
            }
        }

        private int[] AddDeclinedMember(string firstName)
        {
            var customer = StoreRows.Customer(_store, firstName, firstName.ToLower() + "@example.com");
            // RecurringMonthlyAmount of 35, not MembershipCost of 120, is the price the mail
            // shows.
            var membership = new Membership
            {
                MembershipName = "Range Pass " + firstName,
                MembershipCost = 120m,
                RecurringMonthlyAmount = 35m,
                IsRecurring = true,
                BillingCycle = 1,
                DataSyncKey = Guid.NewGuid(),
                Product = StoreRows.Product(_store, "MEM-" + firstName, 120m, 0m)
            }.InStore(_store);
            var member = new MembershipMember
            {
                Membership = membership,
                Customer = customer,
                StartDate = DateTime.Today.AddMonths(-6),
                Expiration = DateTime.Today.AddMonths(6),
                DataSyncKey = Guid.NewGuid()
            }.InStore(_store);
            using (var db = new TALLARIOEntities())
            {
                // Two payments, dated two days ago and one day ago, both with the ResultCode the
                // declined rows carry.
                var declines = new[] { -2, -1 }.Select(days => new MembershipRecurringPayment
                {
                    Customer = customer,
                    Membership = membership,
                    MembershipMember = member,
                    Amount = 35m,
                    ProcessDate = DateTime.Today.AddDays(days),
                    LastFour = "1111",
                    ResultCode = "|6"
                }.InStore(_store)).ToList();
                db.MembershipRecurringPayments.AddRange(declines);
                db.SaveChanges();
                // The ids are read after SaveChanges has assigned them.
                return declines.Select(p => p.MembershipRecurringPaymentID).ToArray();
            }
        }
    }
}
