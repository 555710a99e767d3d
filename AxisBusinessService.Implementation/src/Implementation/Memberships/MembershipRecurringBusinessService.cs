using System;
using System.ComponentModel.Composition;
using System.Globalization;
using System.Linq;
using Axis.Shared.Common.Logging;
using Axis.Shared.Interfaces;
using AxisBusinessService.Interfaces.Memberships;
using FenveNor.Services.Core.Configuration;
using Microsoft.Practices.ServiceLocation;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;

namespace AxisBusinessService.Implementation.Memberships
{
    /// <summary>
    /// The recurring payments of the store's memberships. A member's active MembershipStat holds the
    /// amount and the date it is due; the card is a recurring-billing contract (MembershipMemberRecurring)
    /// held by the payment host. A payment row is pending while its ResultCode is empty.
    /// </summary>
    [Export(typeof(IMembershipRecurringBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MembershipRecurringBusinessService : IMembershipRecurringBusinessService
    {
        private readonly ICompanyStoreSettings _companyStoreSettings;

        [ImportingConstructor]
        public MembershipRecurringBusinessService(ICompanyStoreSettings companyStoreSettings)
        {
            _companyStoreSettings = companyStoreSettings;
        }

        /// <summary>
        /// A payment is due for every active stat of an active recurring membership whose due date
        /// has come and was not paid since, when the member has a contract and no payment is
        /// already pending. The payment is dated on its due date.
        /// </summary>
        public void GenerateRecurringPayments()
        {
            var companyId = _companyStoreSettings.CompanyId;
            var storeId = _companyStoreSettings.StoreId;
            var today = DateTime.Today;

            using (var context = new TALLARIOEntities())
            {
                var dueStats = context.MembershipStats
                    .Where(stat => stat.Active && stat.CompanyID == companyId && stat.StoreID == storeId
                                   && stat.DueDate <= today && stat.LastPayment < stat.DueDate
                                   && stat.MembershipMember.Active && stat.MembershipMember.Membership.IsRecurring)
                    .Where(stat => !context.MembershipRecurringPayments.Any(payment =>
                        payment.Active && payment.MembershipMemberID == stat.MembershipMemberID && payment.ResultCode == string.Empty))
                    .ToList();

                foreach (var stat in dueStats)
                {
                    var contract = context.MembershipMemberRecurrings.FirstOrDefault(recurring =>
                        recurring.Active && recurring.MembershipMemberID == stat.MembershipMemberID);
                    if (contract == null)
                    {
                        continue;
                    }

                    var payment = new MembershipRecurringPayment
                    {
                        CompanyID = companyId,
                        StoreID = storeId,
                        CustomerID = stat.CustomerID,
                        MembershipID = stat.MembershipID,
                        MembershipMemberID = stat.MembershipMemberID,
                        Amount = stat.Payment,
                        ProcessDate = stat.DueDate,
                        LastFour = contract.LastFour,
                        ResultCode = string.Empty,
                        Approved = false,
                        Active = true
                    };
                    payment.SetCommonFields();
                    context.MembershipRecurringPayments.Add(payment);
                }

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Charges each pending payment to the member's contract through the payment terminal's
        /// recurring billing. An approved charge moves the stat's due date on by the membership's
        /// billing cycle (in months, one when unset); a declined one leaves it due, so it is billed
        /// again after the decline is reported. Each payment is saved as soon as it is charged.
        /// </summary>
        public void ProcessRecurringMembershipPayments()
        {
            var companyId = _companyStoreSettings.CompanyId;
            var storeId = _companyStoreSettings.StoreId;
            var terminal = ServiceLocator.Current.GetInstance<IPaywareTerminal>();

            using (var context = new TALLARIOEntities())
            {
                var pendingPayments = context.MembershipRecurringPayments
                    .Where(payment => payment.Active && payment.CompanyID == companyId && payment.StoreID == storeId
                                      && payment.ResultCode == string.Empty)
                    .ToList();

                foreach (var payment in pendingPayments)
                {
                    try
                    {
                        var contract = context.MembershipMemberRecurrings.FirstOrDefault(recurring =>
                            recurring.Active && recurring.MembershipMemberID == payment.MembershipMemberID);

                        var approved = false;
                        var resultCode = "|";
                        if (contract != null)
                        {
                            terminal.Clear();
                            terminal.SetRecurring(contract.ContractCustomerNumber.ToString(CultureInfo.InvariantCulture),
                                contract.MembershipMemberRecurringID.ToString(CultureInfo.InvariantCulture));
                            terminal.SetAmount(payment.Amount.ToString("0.00", CultureInfo.InvariantCulture));
                            terminal.SetInvoiceNumber(payment.MembershipRecurringPaymentID.ToString(CultureInfo.InvariantCulture));
                            terminal.RunTransaction();
                            approved = terminal.IsApproved();
                            // Stored as "auth code|terminal result code", as TerminalResultCode reads it.
                            resultCode = terminal.AuthCode + "|" + terminal.ResultCode;
                            terminal.Clear();
                        }

                        payment.Approved = approved;
                        payment.ResultCode = resultCode;
                        payment.ProcessDate = DateTime.Now;
                        payment.UpdateCommonFields();

                        if (approved)
                        {
                            var stat = context.MembershipStats.FirstOrDefault(s => s.Active && s.MembershipMemberID == payment.MembershipMemberID);
                            if (stat != null)
                            {
                                stat.LastPayment = payment.ProcessDate;
                                stat.DueDate = NextDueDate(stat.DueDate, payment.Membership.BillingCycle);
                                stat.UpdateCommonFields();
                            }
                        }

                        context.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        // The payment stays pending and is charged on the next run.
                        LogManager.WriteException(ex, "Recurring membership payment " + payment.MembershipRecurringPaymentID + " was not processed.");
                    }
                }
            }
        }

        /// <summary>
        /// The due date after a paid one: the billing cycle in months later, one month when unset.
        /// </summary>
        public static DateTime NextDueDate(DateTime dueDate, int? billingCycle)
        {
            return dueDate.AddMonths(billingCycle.GetValueOrDefault() > 0 ? billingCycle.Value : 1);
        }
    }
}
