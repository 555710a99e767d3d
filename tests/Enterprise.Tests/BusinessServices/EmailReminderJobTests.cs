using System;
using System.Linq;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Model.Setup;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// Axis.Scheduler.Jobs's Customer Birthday Email, Expiring Membership Email Notification, Range Reservation Email
    /// Reminder and Class Reservation Email Reminder jobs through the e-mail service each resolves
    /// (AxisBusinessService.Implementation): the store's template filled for each customer due, sent by
    /// AxisBusinessService.Implementation's StoreEmailService to the store's SMTP server (a listener on 127.0.0.1) and
    /// logged.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class EmailReminderJobTests : IDisposable
    {
        private readonly StoreDatabase _store;
        private readonly SmtpListener _smtp = new SmtpListener();

        public EmailReminderJobTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
            StoreRows.MailThrough(store, _smtp);
        }

        public void Dispose()
        {
            _smtp.Dispose();
        }

        /// <summary>
        /// Single fails on zero or several rows, so this also asserts that exactly one mail to the
        /// address was logged.
        /// </summary>
        private static string SentBody(string address)
        {
            using (var db = new TALLARIOEntities())
                return db.EmailSents.Single(s => s.ToAddress == address).BodyText;
        }

        /// <summary>
        /// Adds the customer to the given context and returns the tracked entity, addressed as the
        /// lower-cased first name at example.com.
        /// </summary>
        private Customer Customer(TALLARIOEntities db, string firstName)
        {
            return db.Customers.Add(StoreRows.Customer(_store, firstName, firstName.ToLower() + "@example.com"));
        }

        [Fact]
        public void BirthdayMailGoesToTheStoresCustomersBornToday()
        {
            StoreRows.EmailTemplate(_store, ReservedEmailTemplateID.CustomerBirthday, "Happy birthday", "<p>Happy birthday, {CustomerFirstName}!</p>");
            var today = DateTime.Today;
            var tomorrow = today.AddDays(1);
            using (var db = new TALLARIOEntities())
            {
                // 1980 is a leap year, so a 29 February today or tomorrow still makes a valid
                // birth date.
                Customer(db, "Bea").DateOfBirth = new DateTime(1980, today.Month, today.Day);
                Customer(db, "Cal").DateOfBirth = new DateTime(1980, tomorrow.Month, tomorrow.Day);
                var elsewhere = Customer(db, "Dee");
                elsewhere.DateOfBirth = new DateTime(1980, today.Month, today.Day);
                // Dee is also born today but is moved to the other store, so the store filter
                // alone must exclude her.
                elsewhere.StoreID = _store.OtherStore.CompanyStoreID;
                db.SaveChanges();
            }

            _store.Locator.GetInstance<ICustomerBirthdayEmail>().SendBirthdayCustomersEmails();

            // The tuple compares all three mail counts at once: one for Bea, none for Cal or Dee.
            Assert.Equal((1, 0, 0), (_smtp.MailsTo("bea@example.com"), _smtp.MailsTo("cal@example.com"), _smtp.MailsTo("dee@example.com")));
            Assert.Equal("<p>Happy birthday, Bea!</p>", SentBody("bea@example.com"));
        }

        [Fact]
        public void ExpiringMembershipMailTellsEachMemberDueOnce()
        {
            // With a seven-day window, Eve expires in three days and is due. Fay expires in thirty
            // days and is not.
            StoreRows.EmailTemplate(_store, ReservedEmailTemplateID.MembershipExpiration, "Renew", "<p>{MembershipName} ends {MembershipExpiration}</p>", TimeSpan.FromDays(7));
            int due;
            using (var db = new TALLARIOEntities())
            {
                var membership = new Membership { MembershipName = "Range Pass", MembershipCost = 120m, DataSyncKey = Guid.NewGuid(), Product = StoreRows.Product(_store, "MEM-EXP", 120m, 0m) }.InStore(_store);
                var eve = db.MembershipMembers.Add(new MembershipMember { Membership = membership, Customer = Customer(db, "Eve"), StartDate = DateTime.Today.AddYears(-1), Expiration = DateTime.Today.AddDays(3), DataSyncKey = Guid.NewGuid() }.InStore(_store));
                db.MembershipMembers.Add(new MembershipMember { Membership = membership, Customer = Customer(db, "Fay"), StartDate = DateTime.Today, Expiration = DateTime.Today.AddDays(30), DataSyncKey = Guid.NewGuid() }.InStore(_store));
                db.SaveChanges();
                // The id is read after SaveChanges, so the later query can check the row's
                // EmailSentID.
                due = eve.MembershipMemberID;
            }

            var email = _store.Locator.GetInstance<IMembershipExpirationEmail>();
            email.SendExpiringMembershipsEmails();
            email.SendExpiringMembershipsEmails();

            Assert.Equal((1, 0), (_smtp.MailsTo("eve@example.com"), _smtp.MailsTo("fay@example.com")));
            // MembershipExpiration is written as MM/dd/yyyy.
            Assert.Equal("<p>Range Pass ends " + DateTime.Today.AddDays(3).ToString("MM/dd/yyyy") + "</p>", SentBody("eve@example.com"));
            using (var db = new TALLARIOEntities())
                Assert.NotNull(db.MembershipMembers.Single(m => m.MembershipMemberID == due).EmailSentID);
        }

        [Fact]
        public void RangeReservationReminderTellsEachReservationDueOnce()
        {
            // With a one-day window, Gil's lane two hours ahead is due, while Hal's three days
            // ahead is not.
            StoreRows.EmailTemplate(_store, ReservedEmailTemplateID.RangeReservation, "Your lane", "<p>{CustomerFirstName}, lane booked {RangeReservationDate}</p>", TimeSpan.FromDays(1));
            // Captured once, so the expected date matches the stored RSVDTStamp, even if the
            // two-hour step crosses midnight. ToShortDateString follows the current culture.
            var soon = DateTime.Now.AddHours(2);
            using (var db = new TALLARIOEntities())
            {
                db.RangeLaneReservations.Add(new RangeLaneReservation { LaneNumber = 3, RSVDTStamp = soon, Customer = Customer(db, "Gil"), DataSyncKey = Guid.NewGuid() }.InStore(_store));
                db.RangeLaneReservations.Add(new RangeLaneReservation { LaneNumber = 4, RSVDTStamp = DateTime.Now.AddDays(3), Customer = Customer(db, "Hal"), DataSyncKey = Guid.NewGuid() }.InStore(_store));
                db.SaveChanges();
            }

            var email = _store.Locator.GetInstance<IRangeReservationEmail>();
            email.SendRangeReservationEmails();
            email.SendRangeReservationEmails();

            Assert.Equal((1, 0), (_smtp.MailsTo("gil@example.com"), _smtp.MailsTo("hal@example.com")));
            Assert.Equal("<p>Gil, lane booked " + soon.ToShortDateString() + "</p>", SentBody("gil@example.com"));
        }

        [Fact]
        public void ClassReminderTellsEachStudentOfTheStoreDueOnce()
        {
            // With a two-day window, a class at nine tomorrow is due.
            StoreRows.EmailTemplate(_store, ReservedEmailTemplateID.ClassReservationReminder, "Class reminder", "<p>{ClassTitle} on {ClassDate}</p>", TimeSpan.FromDays(2));
            var classDay = DateTime.Today.AddDays(1).AddHours(9);
            using (var db = new TALLARIOEntities())
            {
                var type = new RangeClassType { ClassType = "Safety", DataSyncKey = Guid.NewGuid(), Product = StoreRows.Product(_store, "CLASS-1", 50m, 0m) }.InStore(_store);
                var definition = new RangeClassDefinition { RangeClassType = type, ClassTitle = "Pistol Basics", ClassDateTime = classDay, LastReservation = classDay, MaxParticipants = 10, DataSyncKey = Guid.NewGuid() }.InStore(_store);
                db.RangeClassReservations.Add(new RangeClassReservation { RangeClassDefinition = definition, Customer = Customer(db, "Ivy"), DataSyncKey = Guid.NewGuid() }.InStore(_store));
                var elsewhere = new RangeClassReservation { RangeClassDefinition = definition, Customer = Customer(db, "Jon"), DataSyncKey = Guid.NewGuid() }.InStore(_store);
                // Jon's reservation is for the same class but belongs to the other store, so only
                // Ivy's reservation counts.
                elsewhere.StoreID = _store.OtherStore.CompanyStoreID;
                db.RangeClassReservations.Add(elsewhere);
                db.SaveChanges();
            }

            var email = _store.Locator.GetInstance<IClassReservationReminderEmail>();
            email.SendClassReservationEmails();
            email.SendClassReservationEmails();

            Assert.Equal((1, 0), (_smtp.MailsTo("ivy@example.com"), _smtp.MailsTo("jon@example.com")));
            Assert.Equal("<p>Pistol Basics on " + classDay.ToString("MM/dd/yyyy") + "</p>", SentBody("ivy@example.com"));
        }

        [Fact]
        public void ATemplateSetUpForTheStoreIsTheOneItsMailsUse()
        {
            var templates = _store.Locator.GetInstance<IEmailTemplateBusinessService>();
            // The same reserved template id is saved twice with different subjects.
            foreach (var subject in new[] { "Your order is in", "Your special order is in" })
                templates.UpdateEmailTemplate(new EmailTemplateModel
                {
                    ReservedEmailTemplateID = (int)ReservedEmailTemplateID.SpecialOrderReceived, EmailName = "Special order received",
                    Subject = subject, Body = "<p>{CustomerFirstName}</p>", Active = true, EmailSchedules = new EmailScheduleModel[0]
                });

            // GetEmailRequest returns the later subject, so the second update is the template the
            // store's mails use.
            Assert.Equal("Your special order is in", templates.GetEmailRequest(ReservedEmailTemplateID.SpecialOrderReceived, "kay@example.com").Subject);
        }
    }
}
