#region namespaces

using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ReportServices;
using AxisBusinessService.Model.Report;
using AxisCommonModel.Reports;
using AxisConstantLibrary.Enums;
using AxisDataService.Interfaces.ReportServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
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
