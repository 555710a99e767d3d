using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.Report;
using AxisCommonModel.Reports;
using AxisConstantLibrary.Enums;
using AxisDataService.Interfaces.ReportServices;
using UIModels.Customer;
using UIModels.Reports;

namespace AxisBusinessService.Interfaces.ReportServices
{
    /// <summary>
    /// The store's reports.
    /// </summary>
    public interface IReportBusinessService : IBusinessService
    {
        /// <summary>
        /// The items sold in the date range.
        /// </summary>
        IEnumerable<SalesItemReportUIModel> GetSalesItemReportData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// The NFA waiting periods that have ended (isExpired) or are still running.
        /// </summary>
        ObservableCollection<WaitingPeriodReportUIModel> GetWaitingPeriodReportData(bool isExpired);

        IEnumerable<ProductYtdMtdTtmModel> GetProductYtdMtdTtmSummed(DateTime endDate);

        Dictionary<string, string> GetRegisterNamesUsedForTimePeriod(DateTime startDate, DateTime endDate);

        IEnumerable<TModelType> GetDepartmentReviewData<TModelType>(DateTime startDate, DateTime endDate, DateTime priorMonthStart, DateTime priorMonthEnd) where TModelType : DepartmentReviewModel, new();

        IEnumerable<TModelType> GetManufacturerReviewData<TModelType>(DateTime startDate, DateTime endDate, DateTime priorMonthStart, DateTime priorMonthEnd, bool IsDateRangeBeforeRollup) where TModelType : UIModels.Reports.ManufacturerSalesReportModel, new();

        /// <summary>
        /// This method is used to get the department review details.
        /// </summary>
        IEnumerable<DepartmentReviewModel> GetDepartmentReviewReport(Period firstQuarterDates, Period secondQuarterDates, Period thirdQuarterDates, Period fourthQuarterDates, Period twelveMonthDates);

        /// <summary>
        /// This method is used to get the manufacturer review report.
        /// </summary>
        IEnumerable<ManufacturerSalesReportModel> GetManufacturerSalesReport(Period firstQuarterDates, Period secondQuarterDates, Period thirdQuarterDates, Period fourthQuarterDates, Period twelveMonthDates);

        /// <summary>
        /// Get Exceptions for Reports
        /// </summary>
        IEnumerable<ExceptionsReportModel> GetExceptionsReportData();

        IEnumerable<DailyInfoReportModel> GetDailyInfoReportData(DateTime startDate, DateTime endDate, string selectedRegister = null);

        /// <summary>
        /// Get Value on Hand Report Data
        /// </summary>
        IEnumerable<ValueOnHandReportModel> GetValueOnHandReportData(DateTime endDate, string dropDownDateString);

        /// <summary>
        /// Get Out of Stock Report Data
        /// </summary>
        IEnumerable<OutOfStockReportUIModel> GetOutOfStockReportData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// This method is for fetching itemized sales tax report
        /// </summary>
        IEnumerable<ItemizedSalesTaxReportModel> GetItemizedSalesTaxReportData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// This method will fetch the Sales Tax Report
        /// </summary>
        IEnumerable<SalesTaxReportUIModel> GetSalesTaxReportData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// This method will fetch Item Sold Report
        /// </summary>
        IEnumerable<ItemSoldReportUIModel> GetItemSoldReportData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// This method will fetch Item Per Sale Report
        /// </summary>
        IEnumerable<ItemsPerSaleReportUIModel> GetItemsPerSaleReportData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// This method is for fetching inventory turns report
        /// </summary>
        IEnumerable<InventoryTurnsReportUIModel> GetInventoryTurnsReportData(DateTime startDate, DateTime endDate);

        ObservableCollection<LayawayByItemModel> GetLayawayByItemData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// This method will fetch Customer Sales Report
        /// </summary>
        IEnumerable<CustomerSalesModel> GetCustomerSalesData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// This method will fetch 80:20 Sales Report
        /// </summary>
        IEnumerable<SalesReport8020Model> GetSales8020ReportData(DateTime startDate, DateTime endDate, decimal topPercentage, bool includeZeroSaleItems, SalesReport8020RankByEnum rankBy, List<IEnumerable<long>> attributeProductIDs);

        List<ManufacturerInStoreSalesReportModel> GetManufacturerInStoreReport(int numberOfDays);

        List<ManufacturerSalesReportModel> GetManufacturerSalesReport<TModelType>(int numberOfDays) where TModelType : ManufacturerSalesReportModel, new();
    }
}
