/*
 * Computes store KPI figures: history-completion flags, inventory turns, sales total, gross profit
 * percent, items and unique items per transaction, average transaction amount, and monthly sales
 * trends. Turns comes from the injected report service. The ratio methods add the first row of
 * item-per-sale report data for the requested range to this month's daily rollups up to yesterday,
 * and return zero when both are empty. Methods that query the database themselves open and dispose
 * their own TALLARIOEntities context, and StoreId comes from the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using TALLARIO.DataLayer;
using AxisDataService.Interfaces.KPIServices;
using AxisDataService.Interfaces.ReportServices;
using UIModels;
using System.Data.Entity;
using AxisDataService.Implementation.ReportServices;
using Axis.Shared.Common.Helpers;
using UIModels.Reports;

namespace AxisDataService.Implementation.KPIServices
{
    /// <summary>
    /// MEF exports this as IKPIDataService, and NonShared gives each import its own instance.
    /// </summary>
    [Export(typeof(IKPIDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KPIDataService : BaseReportingDataService, IKPIDataService
    {
        /// <summary>
        /// MEF calls this constructor and supplies the IReportDataService.
        /// </summary>
        [ImportingConstructor]
        public KPIDataService(IReportDataService reportDataService)
        {
            ReportDataService = reportDataService;
        }

        /// <summary>
        /// Used by turns and the ratio methods; GetSalesValue builds its own ReportDataService
        /// instead of using this one.
        /// </summary>
        protected IReportDataService ReportDataService { get; }

        /// <summary>
        /// Only checks whether a KeyValueStores row with this key name exists for the current
        /// store; the row's value is never read. The monthly and product checks below work the same
        /// way.
        /// </summary>
        public bool GetIsHistoricalStoreDailyComplete()
        {
            using (var axisContext = new TALLARIOEntities())
            {
                return axisContext.KeyValueStores.Any(store => store.StoreID == StoreId &&
                                                            store.KeyName == HistoricalStoreDaily);
            }
        }

        public bool GetIsHistoricalStoreMonthlyComplete()
        {
            using (var axisContext = new TALLARIOEntities())
            {
                return axisContext.KeyValueStores.Any(store => store.StoreID == StoreId &&
                                                            store.KeyName == HistoricalStoreMonthly);
            }
        }

        public bool GetIsHistoricalProductDailyComplete()
        {
            using (var axisContext = new TALLARIOEntities())
            {
                return axisContext.KeyValueStores.Any(store => store.StoreID == StoreId &&
                                                            store.KeyName == HistoricalProductDaily);
            }
        }

        public decimal GetTurnsValue(DateTime beginDate, DateTime endDate)
        {
            // GroupBy on a constant puts every report row in one group, so the two sums are
            // totals; with no rows there is no group and FirstOrDefault returns null.
            var cogsTotal = ReportDataService
                .GetInventoryTurnsReportData(beginDate, endDate)
                .GroupBy(arg => true)
                .Select(g => new
                {
                    COGS = g.Sum(x => x.COGS),
                    InventoryTotalV = g.Sum(x => x.AvgVoH)
                }).FirstOrDefault();

            // Null means the report had no rows, so the method returns zero without calling the
            // turns calculation.
            if (cogsTotal != null)
            {
                return FieldCalculations.TurnsCalculation(cogsTotal.COGS, cogsTotal.InventoryTotalV);
            }
            return decimal.Zero;
        }

        public decimal GetSalesValue(DateTime beginDate, DateTime endDate)
        {
            using (var axisContext = new TALLARIOEntities())
            {
                // This is a new ReportDataService instance, not the injected property, and its
                // methods take this context as an argument.
                var service = new ReportDataService();
                // The timeout is 1800 seconds (30 minutes) for the queries run on this context.
                axisContext.Database.CommandTimeout = 1800;

                var giftCardProductID = GetGiftCardProductID(axisContext);

                var depositProductId = GetDepositProductID(axisContext);

                var customerAccountPaymentId = GetMembershipPaymentId(axisContext);

                var layawayTempVars = new SalesTaxTempVariables();
                // Fills the layaway completed totals for the range, which are then added to the
                // total, taxable and exempt figures.
                layawayTempVars = service.GetSalesTaxLayawayInfo(axisContext, beginDate, endDate, layawayTempVars);

                var totalSales = service.GetTotalPaymentAmounts(axisContext, beginDate, endDate, giftCardProductID, depositProductId) + layawayTempVars.LayawayCompletedTotal;

                var taxable = service.GetTotalTaxableAmounts(axisContext, beginDate, endDate, giftCardProductID, depositProductId) + layawayTempVars.LayawayCompletedTaxable;
                var taxExempt = service.GetTaxExemptTotals(axisContext, beginDate, endDate, customerAccountPaymentId, giftCardProductID,
                    depositProductId) + layawayTempVars.LayawayCompletedExempt;
                // Example: totalSales 1000 and taxable 700 give nonTaxable 300.
                var nonTaxable = totalSales - taxable;

                // taxable plus nonTaxable equals totalSales, so the result is totalSales plus
                // taxExempt: 700 + 300 + 50 = 1050.
                return taxable + nonTaxable + taxExempt;
            }
        }

        public decimal GetGrossProfitPercent(DateTime startDate, DateTime endDate)
        {
            var data = ReportDataService.GetItemsPerSaleReportData(startDate, endDate);
            // Rollups always cover the start of the current month through the end of yesterday,
            // whatever startDate and endDate are.
            var previousDaysRollups = ThisMonthSoFarDailyRollup();

            if (!data.Any() && !previousDaysRollups.Any())
            {
                return decimal.Zero;
            }

            // Only the first report row's GrandTotalSales is used, and the rollup sales are summed
            // over the taxable, non-taxable and exempt columns.
            var salesAmount = data.Select(x => x.GrandTotalSales).DefaultIfEmpty(decimal.Zero).First() + previousDaysRollups.Select(x => x.TaxableSales).DefaultIfEmpty(decimal.Zero).Sum() + 
                previousDaysRollups.Select(x => x.NonTaxableSales).DefaultIfEmpty(decimal.Zero).Sum() + previousDaysRollups.Select(x => x.TaxExemptSales).DefaultIfEmpty(decimal.Zero).Sum();
            var cogs = data.Select(x => x.GrandTotalCOGS).DefaultIfEmpty(decimal.Zero).First() + previousDaysRollups.Select(x => x.COGS).DefaultIfEmpty(decimal.Zero).Sum();
            // When sales are zero the divisor becomes one, which avoids division by zero and
            // returns minus COGS. Example: sales 1000 and cogs 600 give 0.4, a fraction rather
            // than a percentage.
            return (salesAmount - cogs) / (salesAmount == decimal.Zero ? decimal.One : salesAmount);
        }

        public decimal GetItemsPerTransaction(DateTime startDate, DateTime endDate)
        {
            var data = ReportDataService.GetItemsPerSaleReportData(startDate, endDate);
            var previousDaysRollups = ThisMonthSoFarDailyRollup();

            if (!data.Any() && !previousDaysRollups.Any())
            {
                return decimal.Zero;
            }
            var totalNumberOfItems = data.Select(x => x.TotalNumberOfItems).DefaultIfEmpty(0).First() + previousDaysRollups.Select(x => x.ItemsSold).DefaultIfEmpty(0).Sum();
            var totalTransactionCounts = data.Select(x => x.TotalTransactionCount).DefaultIfEmpty(0).First() + previousDaysRollups.Select(x => x.Transactions).DefaultIfEmpty(0).Sum();
            // The decimal cast keeps the fraction: 25 items over 10 transactions gives 2.5. With
            // zero transactions the divisor is one, so the item count itself is returned.
            return (decimal)totalNumberOfItems / (totalTransactionCounts == 0 ? 1 : totalTransactionCounts);
        }

        public IEnumerable<RollupStoreDaily> ThisMonthSoFarDailyRollup()
        {
            using (var axisContext = new TALLARIOEntities())
            {
                // ToList runs the query before the context is disposed, because enumerating it
                // later would fail on a disposed context.
                return axisContext.RollupStoreDailies.Where(rollups => rollups.Date >= DateUtilities.StartOfCurrentMonth &&
                                                                       rollups.Date <= DateUtilities.EndOfYesterday).ToList();
            }
        }

        public RollupStoreMonthly PreviousMonthRollup()
        {
            using (var axisContext = new TALLARIOEntities())
            {
                // Returns the first monthly rollup whose SumMonth falls in the prior month, or
                // null if there is none.
                return axisContext.RollupStoreMonthlies.Where(rollup => rollup.SumMonth >= DateUtilities.StartOfPriorMonth &&
                                                                       rollup.SumMonth <= DateUtilities.EndOfPriorMonth).FirstOrDefault();
            }
        }

        public decimal GetUniqueItemsPerTransaction(DateTime startDate, DateTime endDate)
        {
            var data = ReportDataService.GetItemsPerSaleReportData(startDate, endDate);
            var previousDaysRollups = ThisMonthSoFarDailyRollup();

            if (!data.Any() && !previousDaysRollups.Any())
            {
                return decimal.Zero;
            }
            // Same as items per transaction, but it counts unique products and the rollups'
            // UniqueUPCs.
            var totalNumberOfItems = data.Select(x => x.UniqueProductCount).DefaultIfEmpty(0).First() + previousDaysRollups.Select(x => x.UniqueUPCs).DefaultIfEmpty(0).Sum();
            var totalTransactionCounts = data.Select(x => x.TotalTransactionCount).DefaultIfEmpty(0).First() + previousDaysRollups.Select(x => x.Transactions). DefaultIfEmpty(0).Sum();
            return (decimal)totalNumberOfItems / (totalTransactionCounts == 0 ? 1 : totalTransactionCounts);
        }
        public decimal GetAvgTransactionAmount(DateTime startDate, DateTime endDate)
        {
            var data = ReportDataService.GetItemsPerSaleReportData(startDate, endDate);
            var previousDaysRollups = ThisMonthSoFarDailyRollup();

            if (!data.Any() && !previousDaysRollups.Any())
            {
                return decimal.Zero;
            }
            var salesAmount = data.Select(x => x.GrandTotalSales).DefaultIfEmpty(decimal.Zero).First() + previousDaysRollups.Select(x => x.TaxableSales).DefaultIfEmpty(decimal.Zero).Sum() + 
                previousDaysRollups.Select(x => x.NonTaxableSales).DefaultIfEmpty(decimal.Zero).Sum() + previousDaysRollups.Select(x => x.TaxExemptSales).DefaultIfEmpty(decimal.Zero).Sum();
            var totalTransactionCounts = data.Select(x => x.TotalTransactionCount).DefaultIfEmpty(0).First() + previousDaysRollups.Select(x => x.Transactions).DefaultIfEmpty(0).Sum();
            // salesAmount is already decimal, so no cast is needed: 1050 over 21 transactions
            // gives 50.
            return (salesAmount) / (totalTransactionCounts == 0 ? 1 : totalTransactionCounts);
        }

        public IList<SalesTrendModel> GetSalesTrends(DateTime startDate, DateTime endDate)
        {
            using (var axisContext = new TALLARIOEntities())
            {
                // Both ends are moved to the first of their month. With an endDate of 15 March the
                // end becomes 1 March, so a March row dated on the first is included.
                var startMonth = new DateTime(startDate.Year, startDate.Month, 1);
                var endMonth = new DateTime(endDate.Year, endDate.Month, 1);
                return axisContext.RollupStoreMonthlies.Where(x => x.SumMonth >= startMonth && x.SumMonth <= endMonth)
                       .Select(rollup => new SalesTrendModel()
                       {
                           Date = rollup.SumMonth,
                           COGS = rollup.COGS,
                           Sales = (rollup.NonTaxableSales + rollup.TaxableSales + rollup.TaxExemptSales)
                       }).ToList();
            }
        }   

        /// <summary>
        /// Key names matched against KeyValueStore.KeyName by the three completion checks.
        /// </summary>
        private const string HistoricalStoreDaily = "HistoricalStoreDaily";
        private const string HistoricalStoreMonthly = "HistoricalStoreMonthly";
        private const string HistoricalProductDaily = "HistoricalProductDaily";
    }
}
