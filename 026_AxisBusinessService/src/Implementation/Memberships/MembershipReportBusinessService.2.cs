using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Model.Emails;
using AxisCommonModel.Memberships;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.Memberships
{
    /// <summary>
    /// The membership report query and the membership e-mail lists.
    /// </summary>
    public partial class MembershipReportBusinessService
    {
        /// <summary>
        /// One row per active member of the current store's memberships, with the customer's
        /// contact, the amount due and the card on file. Composable: callers filter it further.
        /// </summary>
        private IQueryable<MembershipReportModel> QueryMembershipReportInformation(TALLARIOEntities entities)
        {
            var companyId = _companyStoreSettings.CompanyId;
            var storeId = _companyStoreSettings.StoreId;
            var today = DateTime.Today;

            return entities.MembershipMembers
                .Where(mm => mm.Active && mm.CompanyID == companyId && mm.StoreID == storeId)
                .Select(mm => new MembershipReportModel
                {
                    StoreID = mm.StoreID,
                    MembershipID = mm.MembershipID,
                    MembershipMemberId = mm.MembershipMemberID,
                    PrimaryMemberId = mm.PrimaryMemberID,
                    CustomerID = mm.CustomerID,
                    MembershipName = mm.Membership.MembershipName,
                    MembershipType = mm.Membership.IsRecurring ? "Recurring" : "Nonrecurring",
                    HasMissedPayment = mm.DeclinedPaymentSuspension,
                    AmtDue = mm.MembershipStats.Where(stat => stat.Active && stat.DueDate <= today).Select(stat => stat.Payment).DefaultIfEmpty(0).Sum(),
                    LastName = mm.Customer.LastName,
                    FirstName = mm.Customer.FirstName,
                    MembershipCardID = mm.Customer.MemberCardID,
                    AliasID = mm.Customer.AliasID,
                    MembershipStartDate = mm.StartDate,
                    MembershipExpirationDate = mm.Expiration,
                    Email = mm.Customer.CustomerXEmails.Where(x => x.Email.Active).OrderByDescending(x => x.Email.EmailPreferred).Select(x => x.Email.EmailAddr).FirstOrDefault(),
                    Phone = mm.Customer.CustomerXPhones.Where(x => x.Phone.Active).OrderByDescending(x => x.Phone.PhonePreferred).Select(x => x.Phone.PhoneNumber).FirstOrDefault(),
                    CCLastFour = mm.MembershipMemberRecurrings.Where(r => r.Active).Select(r => r.CustomerLastFour).FirstOrDefault(),
                    CCExpDate = mm.MembershipMemberRecurrings.Where(r => r.Active).Select(r => r.CustomerExpiration).FirstOrDefault()
                });
        }

        /// <summary>
        /// Primary members not told yet whose membership expires within one of the expiration
        /// template's send times from now.
        /// </summary>
        public IEnumerable<MembershipExpirationEmailModel> GetExpiringMembersForEmail()
        {
            using (var entities = new TALLARIOEntities())
            {
                var timeSpans = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IEmailTemplateBusinessService>()
                    .GetTimeSpans(entities, ReservedEmailTemplateID.MembershipExpiration).ToList();
                var companyId = _companyStoreSettings.CompanyId;
                var storeId = _companyStoreSettings.StoreId;
                var now = DateTime.Now;
                var companyName = entities.Companies.Where(c => c.CompanyID == companyId).Select(c => c.CompanyName).FirstOrDefault();

                return entities.MembershipMembers
                    .Include(mm => mm.Membership)
                    .Include(mm => mm.Customer.CustomerXEmails.Select(x => x.Email))
                    .Where(mm => mm.Active && mm.CompanyID == companyId && mm.StoreID == storeId
                                 && mm.PrimaryMemberID == null && mm.EmailSentID == null && mm.Expiration >= now)
                    .ToList()
                    .Where(mm => timeSpans.Any(ts => (mm.Expiration - now).TotalMinutes <= ts.TotalMinutes))
                    .Select(mm => new MembershipExpirationEmailModel
                    {
                        CompanyName = companyName,
                        CustomerFirstName = mm.Customer.FirstName,
                        CustomerLastName = mm.Customer.LastName,
                        MembershipName = mm.Membership.MembershipName,
                        MembershipPrice = mm.Membership.MembershipCost,
                        MembershipRecurringPrice = mm.Membership.RecurringMonthlyAmount,
                        MembershipExpiration = mm.Expiration,
                        MembershipLength = mm.Membership.MembershipLength ?? 0,
                        MembershipStartDate = mm.StartDate,
                        MembershipBillingCycle = mm.Membership.BillingCycle ?? 0,
                        MembershipMemberID = mm.MembershipMemberID,
                        CustomerID = mm.CustomerID,
                        PreferredEmail = mm.Customer.PreferredEmail?.EmailAddr
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// The charged and declined recurring payments not told yet, one entry per customer and
        /// membership: the latest decline, with the number of declines and all their ids.
        /// </summary>
        public IEnumerable<MembershipDeclinedEmailModel> GetMemberShipDeclinedForEmail()
        {
            using (var entities = new TALLARIOEntities())
            {
                var companyId = _companyStoreSettings.CompanyId;
                var storeId = _companyStoreSettings.StoreId;
                var companyName = entities.Companies.Where(c => c.CompanyID == companyId).Select(c => c.CompanyName).FirstOrDefault();

                return entities.MembershipRecurringPayments
                    .Include(p => p.Membership)
                    .Include(p => p.MembershipMember)
                    .Include(p => p.Customer.CustomerXEmails.Select(x => x.Email))
                    .Where(p => p.Active && !p.Approved && p.ResultCode != string.Empty && p.EmailSentID == null
                                && p.CompanyID == companyId && p.StoreID == storeId)
                    .ToList()
                    .GroupBy(p => new { p.CustomerID, p.MembershipID })
                    .Select(group =>
                    {
                        var latest = group.OrderByDescending(p => p.ProcessDate).First();
                        return new MembershipDeclinedEmailModel
                        {
                            CompanyName = companyName,
                            CustomerFirstName = latest.Customer.FirstName,
                            CustomerLastName = latest.Customer.LastName,
                            MembershipName = latest.Membership.MembershipName,
                            MembershipPrice = latest.Membership.MembershipCost,
                            MembershipRecurringPrice = latest.Membership.RecurringMonthlyAmount,
                            MembershipExpiration = latest.MembershipMember != null ? latest.MembershipMember.Expiration : DateTime.MinValue,
                            MembershipLength = latest.Membership.MembershipLength ?? 0,
                            MembershipStartDate = latest.MembershipMember != null ? latest.MembershipMember.StartDate : DateTime.MinValue,
                            MembershipBillingCycle = latest.Membership.BillingCycle ?? 0,
                            CreditCardLastFour = latest.LastFour,
                            ProcessDate = latest.ProcessDate,
                            Count = group.Count(),
                            MembershipRecurringPaymentID = latest.MembershipRecurringPaymentID,
                            CustomerID = latest.CustomerID,
                            PreferredEmail = latest.Customer.PreferredEmail?.EmailAddr,
                            GroupedRecurringPaymentIDs = group.Select(p => p.MembershipRecurringPaymentID).ToList()
                        };
                    })
                    .ToList();
            }
        }
    }
}
