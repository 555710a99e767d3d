using FenveNor.Services.Core.Configuration;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Interfaces.Memberships;
using AxisBusinessService.Model.Emails;
using AxisBusinessService.Model.Membership;
using AxisBusinessService.Interfaces.ReportServices;
using AxisCommonModel.Memberships;

namespace AxisBusinessService.Implementation.Memberships
{
    [Export(typeof(IMembershipReportBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class MembershipReportBusinessService : IMembershipReportBusinessService
    {
        private IReportBusinessService _reportBusinessService;

        public IReportBusinessService ReportBusinessService
        {
            get
            {
                // Resolved through the service locator on first use and then cached on this
                // instance. With NonShared creation, each import gets its own cache.
                return _reportBusinessService ?? (_reportBusinessService = Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IReportBusinessService>());
            }
        }

        private readonly ICompanyStoreSettings _companyStoreSettings;

        [ImportingConstructor]
        public MembershipReportBusinessService(ICompanyStoreSettings companyStoreSettings)
        {
            _companyStoreSettings = companyStoreSettings;
        }

        /// <summary>
        /// This constructor leaves _companyStoreSettings null.
        /// </summary>
        public MembershipReportBusinessService()
        {
        }

        public IEnumerable<MembershipReportModel> GetExpiringMembers(DateTime startDate, DateTime endDate)
        {
            using (var entities = new TALLARIOEntities())
            {
                // Both bounds are inclusive, so a member expiring exactly at endDate is listed.
                return QueryMembershipReportInformation(entities).Where(model => model.MembershipExpirationDate >= startDate && model.MembershipExpirationDate <= endDate).ToList();
            }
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

        public void MarkMembershipMemberEmailSent(int? emailSentId, int membershipMemberId)
        {
            // A null id is a no-op, and the database is not touched.
            if (!emailSentId.HasValue)
            {
                return;
            }

            using (var entities = new TALLARIOEntities())
            {
                // First throws if the member id does not exist, and nothing is saved.
                var membership = entities.MembershipMembers.First(x => x.MembershipMemberID == membershipMemberId);
                membership.EmailSentID = emailSentId;
                entities.SaveChanges();
            }
        }

        public void MarkMembershipRecurringPaymentEmailSent(int? emailSentId, int membershipRecurringPaymentId)
        {
            // A null id is a no-op, and the database is not touched.
            if (!emailSentId.HasValue)
            {
                return;
            }

            using (var entities = new TALLARIOEntities())
            {
                // First throws if the payment id does not exist, and nothing is saved.
                var membership = entities.MembershipRecurringPayments.First(x => x.MembershipRecurringPaymentID == membershipRecurringPaymentId);
                membership.EmailSentID = emailSentId;
                entities.SaveChanges();
            }
        }

        public IEnumerable<MembershipReportModel> GetMembershipReportModels()
        {
            using (var entities = new TALLARIOEntities())
            {
                // ToList runs the query before the context is disposed. Returning the deferred
                // query would fail once the using block ends.
                return QueryMembershipReportInformation(entities).ToList();
            }
        }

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

        public IEnumerable<MembershipSummaryModel> GetMembershipSummary(DateTime startDate, DateTime endDate, bool isBeforeTwoEightInstall)
        {
            using (var entities = new TALLARIOEntities())
            {
                // First throws if no product has ReservedProductID 3, so the summary fails rather
                // than returning partial figures.
                var membershipFeeProduct = entities.Products.First(x => x.ReservedProductID == (int)Product.EnumReservedProduct.Membership).ProductID;
                var membershipProductList = entities.Products.Where(x => x.Memberships.Any()).Select(x => x.ProductID).ToList();
                // The fee product is counted as a membership fee even when it is linked to no
                // membership.
                membershipProductList.Add(membershipFeeProduct);

                // The sales data comes from the lazily resolved report service, outside this
                // context's connection.
                var itemSalesList = ReportBusinessService.GetSalesItemReportData(startDate, endDate);

                // Sales rows with no MembershipID are dropped. A null ProductID is compared as 0,
                // so such a row counts as a sale, not a fee, unless product 0 is in the membership
                // list. Discounts example: RetailPrice sum 10 and TotalSales sum 8 give 2.
                var itemSales = itemSalesList.Where(x => x.MembershipID != null).GroupBy(x => x.MembershipID).Select(group => new MembershipSummarySalesDetails
                {
                    MembershipID = group.Key ?? 0,
                    TotalSales = group.Where(x => !membershipProductList.Contains(x.ProductID ?? 0)).Sum(x => x.TotalSales),
                    MembershipFees = group.Where(x => membershipProductList.Contains(x.ProductID ?? 0)).Sum(x => x.TotalSales),
                    //Discounts should technically be "DiscountsAllowed" since the sum for
                    //TotalSales already includes the negative when it's a discount type because its
                    //retailprice is negative already, so must subtract it back.
                    Discounts = group.Sum(x => x.RetailPrice) - group.Sum(x => x.TotalSales),
                    COGS = group.Sum(x => x.COGS),
                    TransactionCount = group.Select(x => x.TransactionID).Distinct().Count(),
                }).ToList();

                // Captured once so every count below is measured against the same instant.
                var now = DateTime.Now;
                // Only members with no PrimaryMemberID are counted, so dependent members never add
                // to any figure. Memberships and SuspendedMemberships split the active, in-date
                // members by whether a suspension covers now. A suspension with no end date counts
                // as ongoing once it has started.
                var return_model = entities.Memberships.Select(membership => new
                {
                    MembershipID  = membership.MembershipID,
                    MembershipName = membership.MembershipName,
                    Gained = membership.MembershipMembers.Count(x => x.PrimaryMemberID == null && x.StartDate >= startDate && x.StartDate <= endDate),
                    Lost = membership.MembershipMembers.Count(x => x.PrimaryMemberID == null && x.Expiration >= startDate && x.Expiration <= endDate),
                    Memberships = membership.MembershipMembers.Count(x => x.Active && x.PrimaryMemberID == null && x.StartDate <= now && x.Expiration >= now && (x.SuspensionStartDate == null || x.SuspensionEndDate < now || x.SuspensionStartDate > now)),
                    ExpiredMemberships = membership.MembershipMembers.Count(x => x.PrimaryMemberID == null && x.Expiration <= now),
                    SuspendedMemberships = membership.MembershipMembers.Count(x => x.PrimaryMemberID == null && x.Active && x.StartDate <= now && x.Expiration >= now && x.SuspensionStartDate != null && x.SuspensionStartDate <= now && (x.SuspensionEndDate >= now || x.SuspensionEndDate == null)),
                    StartOfDateRangeMembershipCount = membership.MembershipMembers.Count(x => x.PrimaryMemberID == null && x.StartDate <= startDate && x.Expiration >= startDate && (x.SuspensionStartDate == null || x.SuspensionStartDate >= startDate || x.SuspensionEndDate <= startDate || (x.SuspensionStartDate >= startDate && x.SuspensionStartDate == x.StartDate) || (x.SuspensionStartDate < startDate && x.SuspensionEndDate < startDate)) && x.Active),
                    EndOfDateRangeMembershipCount = membership.MembershipMembers.Count(x => x.PrimaryMemberID == null && x.StartDate <= endDate && x.Expiration >= endDate && (x.SuspensionStartDate == null || x.SuspensionStartDate >= endDate || x.SuspensionEndDate <= endDate || (x.SuspensionStartDate >= endDate && x.SuspensionStartDate == x.StartDate) || (x.SuspensionStartDate < endDate && x.SuspensionEndDate < endDate)) && x.Active),
                    BillingCycle = membership.BillingCycle ?? 0
                }).AsEnumerable().GroupBy(membership => membership.MembershipID).Select(group => new MembershipSummaryModel()
                {
                    MembershipID = group.First().MembershipID,
                    MembershipName = group.First().MembershipName,
                    Gained = group.First().Gained,
                    Lost = group.First().Lost,
                    Memberships = group.First().Memberships,
                    ExpiredMemberships = group.First().ExpiredMemberships,
                    SuspendedMemberships = group.First().SuspendedMemberships,
                    StartOfDateRangeMembershipCount = group.First().StartOfDateRangeMembershipCount,
                    EndOfDateRangeMembershipCount = group.First().EndOfDateRangeMembershipCount,
                    BillingCycle = group.First().BillingCycle
                })
                .ToList();

                foreach (var membership in return_model)
                {
                    // A plan with no matching sales gets zeros from the null-propagating defaults
                    // below.
                    var salesDetails = itemSales.FirstOrDefault(x => x.MembershipID == membership.MembershipID);

                    // When the flag is set, the transaction, discount and COGS fields keep their
                    // defaults, but fees are still filled in.
                    if (!isBeforeTwoEightInstall)
                    {
                        membership.TransactionSales = salesDetails?.TotalSales ?? 0;
                        membership.Discounts = salesDetails?.Discounts ?? 0;
                        membership.TotalCOGS = salesDetails?.COGS ?? 0;
                        membership.NumberOfTransactions = salesDetails?.TransactionCount ?? 0;
                    }

                    membership.MembershipFees = salesDetails?.MembershipFees ?? 0;
                }

                return return_model;
            }
        }

        public int GetMemberShipDeclinedCount(DateTime startDate, DateTime endDate)
        {
            using (var entities = new TALLARIOEntities())
            {
                // Counts active payments that were not approved, with both process-date bounds
                // inclusive.
                return entities.MembershipRecurringPayments.Count(x => x.Active && !x.Approved && x.ProcessDate >= startDate && x.ProcessDate <= endDate);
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
