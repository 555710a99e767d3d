/*
 * Builds stored store-level and product-level rollup totals from report, audit and COGS data, and
 * writes them through the rollup data service. The store daily rollup fills each missing day from
 * the earliest rollup date, moved forward to 36 months back if older, through the day before
 * DateUtilities.StartOfToday. The monthly rollup fills each missing month up to the end of last
 * month, using month totals from the data service plus unique product counts from the
 * items-per-sale report. The product daily rollup either backfills every day since the first
 * product audit or, on later runs, fills the days after the last product rollup. The three data
 * services are set in the constructor and used by every method.
 */
namespace AxisBusinessService.Implementation.RollupServices
{
    using AxisBaseBusinessService.Implementation;
    using AxisBusinessService.Interfaces.CompanyStoreServices;
    using AxisBusinessService.Interfaces.RollupServices;
    using AxisCommonModel;
    using AxisCommonModel.Product;
    using AxisDataService.Interfaces.ReportServices;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using AxisDataService.Interfaces.RollupServices;
    using UIModels;
    using System.Linq;
    using TALLARIO.DataLayer;
    using Axis.Shared.Common.Helpers;
    using Microsoft.Practices.ServiceLocation;

    /// <summary>
    /// Exported through MEF as IRollupBusinessService. NonShared gives each import its own
    /// instance.
    /// </summary>
    [Export(typeof(IRollupBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RollupBusinessService : BusinessServiceBase, IRollupBusinessService
    {
        protected IReportDataService ReportDataService { get; }
        protected ICompanyStoreBusinessService CompanyStoreBusinessService { get; }
        protected IRollupDataService RollupDataService { get; }

        /// <summary>
        /// These private helpers forward straight to the data services and add no logic of their
        /// own.
        /// </summary>
        private DateTime? GetFirstRollupStoreDailyDate()
        {
            return RollupDataService.GetFirstRollupStoreDailyDate();
        }

        private DateTime? GetFirstRollupStoreMonthlyDate()
        {
            return RollupDataService.GetFirstRollupStoreMonthlyDate();
        }


        private void WriteDailyRollupsToDB(List<RollupStoreDaily> rollupList)
        {
            RollupDataService.WriteDailyRollupsToDB(rollupList);
        }


        private void WriteMonthlyRollupsToDB(List<RollupStoreMonthly> rollupList)
        {
            RollupDataService.WriteMonthlyRollupsToDB(rollupList);
        }


        private bool DoesRollupDateExist(DateTime day)
        {
            return RollupDataService.DoesRollupDateExist(day);
        }


        private bool DoesRollupSumMonthExist(DateTime day)
        {
            return RollupDataService.DoesRollupSumMonthExist(day);
        }

        private IEnumerable<ItemsPerSaleReportUIModel> GetItemsPerSaleReportData(DateTime startDate, DateTime endDate)
        {
            return ReportDataService.GetItemsPerSaleReportData(startDate, endDate);
        }

        private RollupStoreMonthly SumDailyTotalsForMonth(DateTime startDate, DateTime endDate, int storeId)
        {
            return RollupDataService.SumDailyTotalsForMonth(startDate, endDate, storeId);
        }

        /// <summary>
        /// MEF calls this constructor when composing and supplies the three services.
        /// </summary>
        [ImportingConstructor]
        public RollupBusinessService(IReportDataService reportDataService, ICompanyStoreBusinessService companyStoreBusinessService, IRollupDataService rollupDataService)
        {
            ReportDataService = reportDataService;
            CompanyStoreBusinessService = companyStoreBusinessService;
            RollupDataService = rollupDataService;
        }

        public void ExecuteStoreDailyRollup()
        {
            // Maintain three years of data in the rollup table
            var minimumAllowedRollupDate = DateTime.Now.Date.AddMonths(-36);

            // Only the StoreId of this company store is used, to stamp each daily record.
            var companyInfo = CompanyStoreBusinessService.GetCompanyStore();

            var firstRollupStoreDailyDate = GetFirstRollupStoreDailyDate();

            // A missing first rollup date becomes DateTime.MinValue, which the next check treats
            // as nothing to roll up, so the method returns without writing anything.
            var startDate = firstRollupStoreDailyDate.HasValue
                                    ? firstRollupStoreDailyDate.GetValueOrDefault()
                                    : DateTime.MinValue;

            if (startDate == DateTime.MinValue)
            {
                return;
            }

            // Just start doing rollups for the last three years if we found something older than that.
            if (startDate < minimumAllowedRollupDate)
            {
                // For example, an earliest date 40 months back moves forward to exactly 36 months
                // before today.
                startDate = minimumAllowedRollupDate;
            }

            var rollupList = new List<RollupStoreDaily>();
            // The loop stops at the day before DateUtilities.StartOfToday, so the last day it can
            // process is the one before that date.
            for (var day = startDate.Date; day.Date <= DateUtilities.StartOfToday.AddDays(-1); day = day.AddDays(1))
            {
                // Days already in the rollup table are skipped, so a rerun adds only the days that
                // are missing.
                if (DoesRollupDateExist(day)) continue;
                // The range is inclusive to the last millisecond. A day starting at 00:00:00.000
                // ends at 23:59:59.999.
                var end = day.AddDays(1).AddMilliseconds(-1);

                var salesTaxResults = ReportDataService.GetSalesTaxReportData(day, end, null);
                var itemsPerSale = GetItemsPerSaleReportData(day, end);

                // If either report returns null, the whole run stops before WriteDailyRollupsToDB.
                // Records already gathered for earlier days in this call are then discarded.
                if (salesTaxResults == null || itemsPerSale == null) return;

                // Transaction count, COGS and items sold come from the first report row only, and
                // are 0 when there are no rows. Unique product counts are summed over all rows.
                var dailyTransactionCount = itemsPerSale.Select(x => x.ActualTransactionCount).FirstOrDefault();
                var dailyGrandCogsTotal = itemsPerSale.Select(x => x.GrandTotalCOGS).FirstOrDefault();
                var dailyGrandItemsSold = itemsPerSale.Select(x => x.TotalNumberOfItems).FirstOrDefault();
                var dailyGrandUniqueProducts = itemsPerSale.Select(x => x.UniqueProductCount).DefaultIfEmpty(0).Sum();

                // The three sales figures use Math.Round to two places with its default
                // midpoint-to-even rule.
                var record = new RollupStoreDaily
                {
                    Date = day,
                    StoreID = companyInfo.StoreId,
                    TaxableSales = Math.Round(salesTaxResults.Select(x => x.TotalTaxableSales).FirstOrDefault(), 2),
                    NonTaxableSales = Math.Round(salesTaxResults.Select(x => x.TotalNonTaxableSales).FirstOrDefault(), 2),
                    TaxExemptSales = Math.Round(salesTaxResults.Select(x => x.TaxExemptTotal).FirstOrDefault(), 2),
                    COGS = dailyGrandCogsTotal,
                    Transactions = dailyTransactionCount,
                    ItemsSold = dailyGrandItemsSold,
                    UniqueUPCs = dailyGrandUniqueProducts
                };

                // Records whose fields are all zero are not kept, so a day with no activity
                // produces no row.
                if (record.TaxableSales != 0 || record.NonTaxableSales != 0 || record.TaxExemptSales != 0 || record.COGS != 0 || record.Transactions != 0 || record.ItemsSold != 0 || record.UniqueUPCs != 0)
                {
                    rollupList.Add(record);
                }
            }

            // All records go out in one write after the loop. The list may be empty.
            WriteDailyRollupsToDB(rollupList);
        }

        public void ExecuteStoreMonthlyRollup()
        {
            // The company store comes from the service locator here, not from the injected
            // CompanyStoreBusinessService.
            var companyInfo = ServiceLocator.GetInstance<ICompanyStoreBusinessService>().GetCompanyStore();
            var firstRollupStoreDailyDate = GetFirstRollupStoreMonthlyDate();

            // As in the daily rollup, a null first date means there is nothing to do and the
            // method returns.
            var startDate = firstRollupStoreDailyDate.HasValue
                                    ? firstRollupStoreDailyDate.GetValueOrDefault()
                                    : DateTime.MinValue;

            if (startDate == DateTime.MinValue)
            {
                return;
            }

            startDate = new DateTime(startDate.Year, startDate.Month, 1);  // beginning of month
            var now = DateTime.Now;
            // For example, if now is in March, end is the last millisecond of February.
            var end = new DateTime(now.Year, now.Month, 1).AddMilliseconds(-1); // end of previous month

            // Two types of time frames need to be rolled up - months that do not have any
            // daily rollups (this is simpler), and months that do have daily rollups at
            // other times in the month.

            var rollupList = new List<RollupStoreMonthly>();
            // The loop runs while the month start is before end, so the current month is never
            // processed.
            for (var month = startDate; month.Date < end; month = month.AddMonths(1))
            {
                // Months that already have a rollup are skipped, so reruns fill only the gaps.
                if (DoesRollupSumMonthExist(month)) continue;
                // tmonth is the last millisecond of the month, which gives an inclusive
                // whole-month range.
                var tmonth = month.AddMonths(1).AddMilliseconds(-1);
                var itemsPerSale = GetItemsPerSaleReportData(month, tmonth);

                // A null report stops the run, and months collected so far in this call are not
                // written.
                if (itemsPerSale == null) return;

                var record = SumDailyTotalsForMonth(month, tmonth, companyInfo.StoreId);

                // The unique product count from the data service's record is replaced by the sum
                // of the report's per-row counts, which is 0 when there are no rows.
                record.UniqueUPCs = itemsPerSale.Select(x => x.UniqueProductCount).DefaultIfEmpty(0).Sum();

                // All-zero months are left out, just as all-zero days are.
                if (record.TaxableSales != 0 || record.NonTaxableSales != 0 || record.TaxExemptSales != 0 || record.COGS != 0 || record.Transactions != 0 || record.ItemsSold != 0 || record.UniqueUPCs != 0)
                {
                    rollupList.Add(record);
                }
            }

            WriteMonthlyRollupsToDB(rollupList);
        }

        public void ExecuteProductDailyRollup()
        {
            var companyInfo = ServiceLocator.GetInstance<ICompanyStoreBusinessService>().GetCompanyStore();

            // A first run means no daily product rollups exist yet. A first audit date of MinValue
            // means there are no audits, and then the backfill branch is skipped.
            var isFirstTimeRun = !RollupDataService.HasAnyDailyProductRollups();
            var firstProductAuditDate = RollupDataService.GetFirstProductAuditDate();

            var startAudits = firstProductAuditDate != DateTime.MinValue;

            var dailyProductRollupList = new List<RollupProductDaily>();
            var allDailyRollups = new List<RollupProductDaily>();
            if (isFirstTimeRun && startAudits)
            {
                // When this is the first time they are deploying product rollups, all daily rollups must be generated.
                // During this mode of operation the application cannot be used until it has run the rollups for all days from
                // audit zero to today.

                var beginDate = firstProductAuditDate;

                // Today minus one millisecond is yesterday at 23:59:59.999, so the loop ends with
                // yesterday.
                for (var day = beginDate.Date; day.Date <= DateTime.Today.AddMilliseconds(-1); day = day.AddDays(1))
                {
                    var endOfDay = day.AddDays(1).AddMilliseconds(-1);

                    var productCOGS = RollupDataService.GetProductCOGSInfo(day, endOfDay);
                    var auditedProductsForDay = RollupDataService.GetProductsAuditedForDateRange(day, endOfDay);

                    // dailyProductRollupList is cleared each day, so this filter keeps only the
                    // first entry per product within the day's audits. An entry is kept when it
                    // has COGS, or has both a nonzero average cost and a nonzero physical
                    // quantity.
                    foreach (var product in auditedProductsForDay.Where(p => dailyProductRollupList.All(x => x.ProductID != p.ProductID)))
                    {
                        // COGS is summed over every matching COGS row for the day, and is 0 when
                        // there are none.
                        product.COGS = productCOGS.Where(x => x.ProductId == product.ProductID).Select(x => x.Cogs).DefaultIfEmpty().Sum();
                        if(product.COGS != 0 || (product.AvgCost != 0 && product.PhysicalQoH != 0))
                        {
                            dailyProductRollupList.Add(product);
                        }
                    }
                    if(allDailyRollups.Any())
                    {
                        // Carry-forward step: products in the previous day's saved list that were
                        // neither audited today nor already added are re-dated to this day. They
                        // get this day's first matching COGS row, or 0.
                        foreach (var product in allDailyRollups.Where(p => auditedProductsForDay.All(p2 => p2.ProductID != p.ProductID)).Where(p => dailyProductRollupList.All(x => x.ProductID != p.ProductID)))
                        {
                            product.BeginDate = day;
                            product.EndDate = day;
                            product.COGS = productCOGS.Where(x => x.ProductId == product.ProductID).Select(x => x.Cogs).DefaultIfEmpty().FirstOrDefault();
                            dailyProductRollupList.Add(product);
                        }
                    }
                    // Each day is saved on its own before moving on, so an interrupted backfill
                    // keeps the days it finished.
                    RollupDataService.SaveProductRollupsToDB(dailyProductRollupList);

                    // This day's list becomes the carry-forward source for the next day.
                    allDailyRollups.Clear();
                    allDailyRollups.AddRange(dailyProductRollupList);
                    dailyProductRollupList.Clear();
                }
                // A first run ends here and does not also run the incremental pass below.
                return;
            }

            // Not first time rollups have been run, run daily rollups based on days between last rollup and today.
            // This mode of operation will cause all rollups to be present after all daily rollups are carried out.

            var lastDateProductRollupRan = RollupDataService.GetLastDateProductRollupRan();

            var date = lastDateProductRollupRan.Date;

            // The incremental pass starts the day after the last product rollup and uses the same
            // end bound of yesterday.
            var startDay = date.AddDays(1);
            // All products are loaded once and reused for every day in the loop.
            var allProducts = RollupDataService.GetAllProducts();

            for (var day = startDay.Date; day.Date <= DateTime.Today.AddMilliseconds(-1); day = day.AddDays(1))
            {
                // No day is processed when there is no previous run date or the last run equals
                // today exactly.
                if (lastDateProductRollupRan != DateTime.MinValue && lastDateProductRollupRan != DateTime.Today)
                {
                    // YesterdayRollupComplete is checked on every day of the loop, and each day is
                    // skipped while it reports true.
                    if(!RollupDataService.YesterdayRollupComplete())
                    {
                        var endOfDay = day.AddDays(1).AddMilliseconds(-1);

                        // Audits are taken from the start of the pass through the end of the
                        // current day. The last matching entry is the one used per product.
                        var auditedProductsForDate = RollupDataService.GetProductsAuditedForDateRange(startDay, endOfDay);
                        // Every product gets a row. Audited quantity and average cost are used
                        // when an audit entry exists and the day is not today; otherwise the
                        // product table's current values are used. COGS is the first matching row,
                        // or 0.
                        var productCOGS = RollupDataService.GetProductCOGSInfo(day, endOfDay);

                        // When a product hasn't sold or undergone any inventory audit operation, the product will
                        // not have a rollup.  In this case, take the current day's physical inventory and average
                        // cost from the product table
                        dailyProductRollupList.AddRange(allProducts.Select(product => new { product, cogs = productCOGS.FirstOrDefault(x => x.ProductId == product.ProductID) }).Select(a => new { productWithCogs = a, auditedProduct = auditedProductsForDate.LastOrDefault(x => x.ProductID == a.product.ProductID) }).Select(a => new RollupProductDaily
                        {
                            StoreID = companyInfo.StoreId,
                            ProductID = a.productWithCogs.product.ProductID,
                            LastCost = a.productWithCogs.product.LastCost,
                            BeginDate = day,
                            PhysicalQoH = day != DateTime.Today && a.auditedProduct != null ? a.auditedProduct.PhysicalQoH : a.productWithCogs.product.PhysicalQoH,
                            AvgCost = day != DateTime.Today && a.auditedProduct != null ? a.auditedProduct.AvgCost : a.productWithCogs.product.AverageCost,
                            COGS = a.productWithCogs.cogs != null ? a.productWithCogs.cogs.Cogs : 0,
                            EndDate = endOfDay
                        }));

                        // The rows are saved and the list cleared for each day, so no day's rows
                        // are written twice.
                        RollupDataService.SaveProductRollupsToDB(dailyProductRollupList);

                        dailyProductRollupList.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Passes the date range straight to the data service, which defines the string key of each
        /// group.
        /// </summary>
        public IEnumerable<IGrouping<string, RollupDailyModel>> GetProductDailies(DateTime startDate, DateTime endDate)
        {
            return RollupDataService.GetProductDailies(startDate, endDate);
        }
    }
}
