using System;
using System.Linq;
using AxisBusinessService.Interfaces.Memberships;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// The two membership payment jobs of the scheduler (Axis.Scheduler.Jobs's GenerateMembershipRecurringPayments and
    /// ProcessMembershipPayments) through AxisBusinessService.Implementation's recurring-payment service on the store
    /// database, the charge through VALSAVEX.Common.Payware's terminal as the container builds it. The store has no
    /// PaymentTerminal row (AxisDataService.Implementation answers none), so the terminal takes its settings from the
    /// config file's terminalConfiguration; the payment SDK stand-in declines every charge.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class MembershipPaymentTests
    {
        private readonly StoreDatabase _store;

        public MembershipPaymentTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void APaymentIsDueOnceForEachRecurringMemberWithACardWhoseDueDateHasCome()
        {
            AddMember("Ann", isRecurring: true, dueInDays: -1, paidSinceDue: false, hasCard: true);
            AddMember("Ben", isRecurring: true, dueInDays: 1, paidSinceDue: false, hasCard: true);
            AddMember("Cal", isRecurring: true, dueInDays: -1, paidSinceDue: true, hasCard: true);
            AddMember("Dee", isRecurring: true, dueInDays: -1, paidSinceDue: false, hasCard: false);
            AddMember("Eve", isRecurring: false, dueInDays: -1, paidSinceDue: false, hasCard: true);

            var service = _store.Locator.GetInstance<IMembershipRecurringBusinessService>();
            service.GenerateRecurringPayments();
            service.GenerateRecurringPayments();

            // Due with a card: one payment of the stat's amount, dated on its due date, however often
            // the job runs. Not yet due, paid since due, no card, not recurring: none.
            Assert.Equal(new[] { "Ann 35.00 " + DateTime.Today.AddDays(-1).ToShortDateString() }, Payments("Ann", "Ben", "Cal", "Dee", "Eve"));
        }

        [Fact]
        public void ADeclinedChargeIsRecordedAndLeavesTheMembershipDueSoItIsBilledAgain()
        {
            var stat = AddMember("Fay", isRecurring: true, dueInDays: -3, paidSinceDue: false, hasCard: true);
            var service = _store.Locator.GetInstance<IMembershipRecurringBusinessService>();
            service.GenerateRecurringPayments();

            service.ProcessRecurringMembershipPayments();

            using (var db = new TALLARIOEntities())
            {
                // The terminal's auth code and result code ("6", declined); not approved, and the due
                // date stays, so the next run makes a new pending payment.
                var payment = db.MembershipRecurringPayments.Single(p => p.CustomerID == stat.CustomerID);
                Assert.False(payment.Approved);
                Assert.Equal("|6", payment.ResultCode);
                Assert.Equal(DateTime.Today.AddDays(-3), db.MembershipStats.Single(s => s.MembershipStatID == stat.MembershipStatID).DueDate);
            }
            service.GenerateRecurringPayments();
            Assert.Equal(2, Payments("Fay").Length);
        }

        private string[] Payments(params string[] firstNames)
        {
            using (var db = new TALLARIOEntities())
            {
                return db.MembershipRecurringPayments.Where(p => firstNames.Contains(p.Customer.FirstName)).ToList()
                    .Select(p => p.Customer.FirstName + " " + p.Amount.ToString("0.00") + " " + p.ProcessDate.ToShortDateString())
                    .ToArray();
            }
        }

        private MembershipStat AddMember(string firstName, bool isRecurring, int dueInDays, bool paidSinceDue, bool hasCard)
        {
            var dueDate = DateTime.Today.AddDays(dueInDays);
            var customer = StoreRows.Customer(_store, firstName, firstName.ToLower() + "@example.com");
            var membership = new Membership
            {
                MembershipName = "Range Pass " + firstName,
                MembershipCost = 120m,
                RecurringMonthlyAmount = 35m,
                IsRecurring = isRecurring,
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
            var stat = new MembershipStat
            {
                Membership = membership,
                Customer = customer,
                MembershipMember = member,
                RecurringStart = member.StartDate,
                DueDate = dueDate,
                LastPayment = paidSinceDue ? dueDate : dueDate.AddMonths(-1),
                Payment = 35m
            }.InStore(_store);
            using (var db = new TALLARIOEntities())
            {
                db.MembershipStats.Add(stat);
                if (hasCard)
                {
                    db.MembershipMemberRecurrings.Add(new MembershipMemberRecurring
                    {
                        MembershipMember = member,
                        Customer = customer,
                        CustomerLastFour = "1111",
                        ContractCustomerNumber = 7000 + firstName.Length
                    }.InStore(_store));
                }
                db.SaveChanges();
            }
            return stat;
        }
    }
}
