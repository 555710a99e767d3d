using FenveNor.Services.Core.Configuration;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBusinessService.Interfaces.Memberships;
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

        public IEnumerable<MembershipSummaryModel> GetMembershipSummary(DateTime startDate, DateTime endDate, bool isBeforeTwoEightInstall)
        {
            using (var entities = new TALLARIOEntities())
            {
                // First throws if no product has ReservedProductID 3, so the summary fails rather
                // than returning partial figures.
                var membershipFeeProduct = entities.Products.First(x => x.ReservedProductID == 3).ProductID;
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
    }
}
