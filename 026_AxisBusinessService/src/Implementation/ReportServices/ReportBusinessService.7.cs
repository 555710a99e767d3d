using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AxisConstantLibrary.Qualifiers;
using AxisDataService.Interfaces.ReportServices;

namespace AxisBusinessService.Implementation.ReportServices
{
    /// <summary>
    /// The items-sold retrievals and turn figures the department and manufacturer reports share.
    /// </summary>
    public partial class ReportBusinessService
    {
        /// <summary>
        /// The items sold in [startDate, endDate) from the report data service, read on a worker
        /// thread.
        /// </summary>
        private Task<IEnumerable<ItemSoldReportUIModel>> RetrieveManufacturerReports(DateTime startDate, DateTime endDate)
        {
            var reportDataService = this.ReportDataService;
            return Task.Run(() => reportDataService.GetItemSoldReportData(startDate, endDate));
        }

        /// <summary>
        /// The items sold from startDate up to now, read per quarter of the trailing twelve months:
        /// the rows of each quarter carry its number (1 for the oldest, 4 for the latest), and the
        /// rows of sales before those twelve months carry none.
        /// </summary>
        private List<ItemSoldReportUIModel> GetItemsSoldReport(DateTime startDate)
        {
            var now = DateTime.Now;
            var twelveMonthsAgo = now.AddMonths(-12);
            var itemsSold = new List<ItemSoldReportUIModel>();

            if (startDate < twelveMonthsAgo)
            {
                itemsSold.AddRange(this.ReportDataService.GetItemSoldReportData(startDate, twelveMonthsAgo));
            }

            for (var quarter = 1; quarter <= 4; quarter++)
            {
                var quarterStart = twelveMonthsAgo.AddMonths(3 * (quarter - 1));
                var quarterEnd = quarter == 4 ? now : twelveMonthsAgo.AddMonths(3 * quarter);
                if (quarterEnd <= startDate)
                {
                    continue;
                }

                var rows = this.ReportDataService.GetItemSoldReportData(quarterStart < startDate ? startDate : quarterStart, quarterEnd).ToList();
                rows.ForEach(row => row.Quarter = quarter);
                itemsSold.AddRange(rows);
            }

            return itemsSold;
        }

        /// <summary>
        /// The items sold in the trailing twelve months, one row per manufacturer with its
        /// quantity, sales and cost summed.
        /// </summary>
        private List<ItemSoldReportUIModel> GetOptimizedTwelveMonthReport()
        {
            var now = DateTime.Now;
            return this.ReportDataService.GetItemSoldReportData(now.AddMonths(-12), now)
                .GroupBy(item => item.Manufacturer)
                .Select(items => new ItemSoldReportUIModel
                {
                    Manufacturer = items.Key,
                    QtySold = items.Sum(item => item.QtySold),
                    TotalSales = items.Sum(item => item.TotalSales),
                    COGS = items.Sum(item => item.COGS)
                })
                .ToList();
        }

        /// <summary>
        /// Turn figures of items-sold rows per manufacturer.
        /// </summary>
        private static class TurnCalculator
        {
            /// <summary>
            /// Groups the rows by manufacturer (the Key) with their sales summed, and the value on
            /// hand of the distinct products sold (quantity on hand times average cost) as the value
            /// the sales turn over.
            /// </summary>
            public static List<ManufacturerTurns> GetTurnsValueLikeTree(IEnumerable<ItemSoldReportUIModel> itemsSold)
            {
                return itemsSold
                    .GroupBy(item => item.Manufacturer)
                    .Select(items => new ManufacturerTurns
                    {
                        Key = items.Key,
                        Sales = items.Sum(item => item.TotalSales),
                        AvgValueOnHand = items.GroupBy(item => item.ProductID).Sum(product => product.First().QoH * product.First().AvgCost)
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// One manufacturer's sales and value on hand, as TurnCalculator sums them.
        /// </summary>
        private class ManufacturerTurns
        {
            public string Key { get; set; }

            public decimal Sales { get; set; }

            public decimal AvgValueOnHand { get; set; }
        }

        /// <summary>
        /// Dates counted in accounting periods.
        /// </summary>
        private static class AccountPeriodUtility
        {
            /// <summary>
            /// The day numberOfPeriods periods before fromDate's day; a five-week period is 35
            /// days, so twelve of them go back 420 days.
            /// </summary>
            public static DateTime GetStartingDate(AccountDateQualifier qualifier, int numberOfPeriods, DateTime fromDate)
            {
                switch (qualifier)
                {
                    case AccountDateQualifier.FiveWeek:
                        return fromDate.Date.AddDays(-35 * numberOfPeriods);
                    default:
                        throw new ArgumentOutOfRangeException(nameof(qualifier));
                }
            }
        }
    }
}
