#region namespaces

using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ReportServices;
using AxisBusinessService.Model.Report;
using AxisCommonModel.Reports;
using AxisConstantLibrary.Enums;
using AxisConstantLibrary.Qualifiers;
using AxisDataService.Interfaces.ReportServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using UIModels.Customer;
using UIModels.Reports;

#endregion namespaces

namespace AxisBusinessService.Implementation.ReportServices
{
    [Export(typeof(IReportBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ReportBusinessService : BusinessServiceBase, IReportBusinessService
    {
        #region Private variables

        /// <summary>
        /// Stays null until ReportDataService is first read, so code in this class should go
        /// through that property rather than this field.
        /// </summary>
        private IReportDataService _reportDataService = null;

        #endregion Private variables

        #region Properties

        /// <summary>
        /// Gets the report data service.
        /// </summary>
        /// <value>The report data service.</value>
        public IReportDataService ReportDataService
        {
            // Resolved lazily on first access and then cached in the field, so every later report
            // call on this instance reuses the same data service. Two threads reaching this getter
            // together on a new instance may each resolve one, and the last assignment wins.
            get { return this._reportDataService ?? (this._reportDataService = this.ResolveDataService<IReportDataService>()); }
        }

        #endregion Properties

        /// <summary>
        /// Get Exceptions for Reports
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ExceptionsReportModel> GetExceptionsReportData()
        {
            // The sort is deferred and runs each time the result is enumerated, so callers that
            // walk it twice also query the data service's sequence twice. Rows with equal
            // ExceptionDate keep the order the data service returned them in, because
            // OrderByDescending is a stable sort.
            return this.ReportDataService.GetExceptionsReportData().OrderByDescending(x => x.ExceptionDate);
        }

        #region Daily Info Report

        /// <summary>
        /// A null selectedRegister is passed on to the daily info data service unchanged; what it
        /// selects is decided there.
        /// </summary>
        public IEnumerable<DailyInfoReportModel> GetDailyInfoReportData(DateTime startDate, DateTime endDate, string selectedRegister = null)
        {
            // Resolves the daily info data service on every call instead of caching it the way
            // ReportDataService does, so each request gets whatever instance the resolver hands
            // back at that time.
            var dailyinfoSalesData = this.ResolveDataService<IDailyInfoReportDataService>().GetDailyInfoReportData(startDate, endDate, selectedRegister);

            // The data is returned as it comes, with no sorting or filtering added in this layer.
            return dailyinfoSalesData;
        }

        #endregion Daily Info Report

        #region Value on Hand Report

        /// <summary>
        /// Get Value on Hand Report Data
        /// </summary>
        /// <param name="endDate">end Date</param>
        /// <param name="dropDownDateString">dropDown Date String</param>
        /// <returns>value On Hand Report UI Model</returns>
        public IEnumerable<ValueOnHandReportModel> GetValueOnHandReportData(DateTime endDate, string dropDownDateString)
        {
            // The end date and the drop-down date string both go through unchanged; how the string
            // is read is left to the data service.
            return this.ReportDataService.GetValueOnHandReportData(endDate, dropDownDateString);
        }

        #endregion Value on Hand Report

        #region Out of Stock Report

        /// <summary>
        /// Get Out of Stock Report Data
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>Out of Stock Report</returns>
        public IEnumerable<OutOfStockReportUIModel> GetOutOfStockReportData(DateTime startDate, DateTime endDate)
        {
            // This layer applies no check that startDate is on or before endDate; the same holds
            // for every date-range report below.
            return this.ReportDataService.GetOutOfStockReportData(startDate, endDate);
        }

        #endregion Out of Stock Report

        #region Sales Item Report

        /// <summary>
        /// Get Sales Item Report Data
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>Sales Item Report Data</returns>
        public IEnumerable<SalesItemReportUIModel> GetSalesItemReportData(DateTime startDate, DateTime endDate)
        {
            return this.ReportDataService.GetSalesItemReportData(startDate, endDate);
        }

        #endregion Sales Item Report

        #region SalesTaxReport

        /// <summary>
        /// This method is for fetching itemized sales tax report
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>Itemized Sales Tax Report Model</returns>
        public IEnumerable<ItemizedSalesTaxReportModel> GetItemizedSalesTaxReportData(DateTime startDate, DateTime endDate)
        {
            return this.ReportDataService.GetItemizedSalesTaxReportData(startDate, endDate);
        }

        #endregion SalesTaxReport

        #region Sales Tax Report

        /// <summary>
        /// This method will fetch the Sales Tax Report
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>Sales Tax Report</returns>
        public IEnumerable<SalesTaxReportUIModel> GetSalesTaxReportData(DateTime startDate, DateTime endDate)
        {
            return this.ReportDataService.GetSalesTaxReportData(startDate, endDate);
        }

        #endregion Sales Tax Report

        #region Item sold Report

        /// <summary>
        /// This method will fetch Item Sold Report
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>Item Sold Report</returns>
        public IEnumerable<ItemSoldReportUIModel> GetItemSoldReportData(DateTime startDate, DateTime endDate)
        {
            return this.ReportDataService.GetItemSoldReportData(startDate, endDate);
        }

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

        #endregion Item sold Report

        #region Items Per Sale Report

        /// <summary>
        /// This method will fetch Item Per Sale Report
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>Item Per Sale Report</returns>
        public IEnumerable<ItemsPerSaleReportUIModel> GetItemsPerSaleReportData(DateTime startDate, DateTime endDate)
        {
            return this.ReportDataService.GetItemsPerSaleReportData(startDate, endDate);
        }

        #endregion Items Per Sale Report

        #region Inventory Turns Report

        /// <summary>
        /// This method is for fetching inventory turns report
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>Inventory Turns Report Model</returns>
        public IEnumerable<InventoryTurnsReportUIModel> GetInventoryTurnsReportData(DateTime startDate, DateTime endDate)
        {
            return this.ReportDataService.GetInventoryTurnsReportData(startDate, endDate);
        }

        #endregion Inventory Turns Report

        #region Waiting Period Report

        /// <summary>
        /// This method will fetch Waiting Period Report
        /// </summary>
        /// <param name="isExpired">flag for expired transactions</param>
        /// <returns>Waiting Period Report</returns>
        public System.Collections.ObjectModel.ObservableCollection<AxisDataService.Interfaces.ReportServices.WaitingPeriodReportUIModel> GetWaitingPeriodReportData(bool isExpired)
        {
            // The isExpired flag is forwarded as is, and the collection comes back as the same
            // ObservableCollection the data service returned, so any change a caller makes to it
            // is made to that object.
            return this.ReportDataService.GetWaitingPeriodReportData(isExpired);
        }

        #endregion

        #region Layaway By Item Report

        /// <summary>
        /// Unlike most reports here this returns an ObservableCollection, so it can be bound
        /// straight to a view that tracks added and removed rows.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<LayawayByItemModel> GetLayawayByItemData(DateTime startDate, DateTime endDate)
        {
            return this.ReportDataService.GetLayawayByItemData(startDate, endDate);
        }
        
        #endregion

        #region Customer Sales Report

        /// <summary>
        /// This method will fetch Customer Sales Report
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>Customer Sales Report</returns>
        public IEnumerable<CustomerSalesModel> GetCustomerSalesData(DateTime startDate, DateTime endDate)
        {
            return this.ReportDataService.GetCustomerSalesData(startDate, endDate);
        }

        #endregion

        #region 80:20 Sales Report

        /// <summary>
        /// This method will fetch 80:20 Sales Report
        /// </summary>
        /// <param name="startDate">Start Date</param>
        /// <param name="endDate">End Date</param>
        /// <returns>80:20 Sales Report</returns>
        public IEnumerable<SalesReport8020Model> GetSales8020ReportData(DateTime startDate, DateTime endDate, decimal topPercentage, bool includeZeroSaleItems, SalesReport8020RankByEnum rankBy, List<IEnumerable<long>> attributeProductIDs)
        {
            // Every ranking option is forwarded untouched; topPercentage is neither checked for
            // range here nor scaled, and attributeProductIDs may be passed as null or empty
            // without any check in this layer.
            return this.ReportDataService.GetSales8020ReportData(startDate, endDate, topPercentage, includeZeroSaleItems, rankBy, attributeProductIDs);
        }
        #endregion
    }
}
