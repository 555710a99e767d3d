using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Report;
using AxisCommonModel.Reports;
using AxisConstantLibrary.Enums;
using TALLARIO.DataLayer;
using UIModels;
using UIModels.Reports;

namespace AxisDataService.Interfaces.ReportServices
{
    /// <summary>
    /// Data service contract of ReportDataService: end-of-day/sales-tax/itemized-tax/items-per-sale/media totals/layaway/special-order/work-order/house-account/deposit/paid-out/80-20/turns.
    /// </summary>
    public interface IReportDataService : IDataService, IDataServiceInitialize
    {
        UIModels.Reports.SalesReport8020Model Get8020ReportDetails(List<long?> vendorIDs, bool includeOnHandAmounts, bool includeZeroSaleItems, bool includeCommittedItems, bool includeOnOrderItems, bool includeVirtualQtyItems, DateTime? startDate, DateTime? endDate);

        /// <summary>
        /// Returns an unexecuted query, so nothing runs against the context until the caller
        /// enumerates it.
        /// </summary>
        IQueryable<InventoryTurnsModel> GetTurnInfo(TALLARIOEntities context, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Results are limited to the service's current CompanyId and StoreId, newest layaway
        /// first.
        /// </summary>
        ObservableCollection<LayawayByItemModel> GetLayawayByItemData(DateTime startDate, DateTime endDate);

        SalesTaxTempVariables GetSalesTaxLayawayInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, SalesTaxTempVariables sttv, string registerName = null);

        /// <summary>
        /// The all register names used for time period.
        /// </summary>
        /// <param name="startDate">
        /// The start date.
        /// </param>
        /// <param name="endDate">
        /// The end date.
        /// </param>
        /// <returns>
        /// The <see cref="Dictionary"/>.
        /// </returns>
        Dictionary<string, string> GetRegisterNamesUsedForTimePeriod(DateTime startDate, DateTime endDate);

        /// <summary>
        /// The store's active NFA waiting periods of firearms sold: those that have ended
        /// (isExpired) or those still running, with the customer and the firearm.
        /// </summary>
        ObservableCollection<WaitingPeriodReportUIModel> GetWaitingPeriodReportData(bool isExpired);

        /// <summary>
        /// A null registerName covers every register; otherwise only transactions whose
        /// UpdateMachineName matches are included. The range includes startDate and excludes
        /// endDate, as the other methods here do.
        /// </summary>
        IEnumerable<MediaTotals> GetMediaTotals(TALLARIOEntities db,DateTime startDate,DateTime endDate, string registerName = null);

        /// <summary>
        /// Deposits are matched by the store's deposit payment type ID and by completed, active
        /// transactions; unlike the other sections this query has no company or store condition of
        /// its own.
        /// </summary>
        SectionDetails GetDepositPayments(TALLARIOEntities db, DateTime startDate,DateTime endDate, string registerName = null);

        /// <summary>
        /// Counts active completed transactions for this company and store, optionally for one
        /// register, with TransTimeStamp from startDate up to but not including endDate.
        /// </summary>
        int GetTransactionCount(TALLARIOEntities db,DateTime startDate,DateTime endDate, string registerName = null);

        SectionDetails GetLayawayPaymentsInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null);

        /// <summary>
        /// This follows the same rules as the layaway payments query, applied to special order
        /// payments.
        /// </summary>
        SectionDetails GetSpecialOrderPaymentsInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null);

        SectionDetails GetWorkOrderPaymentsInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null);

        SectionDetails GetLayawayCompletedInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null);

        /// <summary>
        /// Totals completed special orders whose latest active payment falls in [startDate,
        /// endDate) and belongs to an active transaction with status "C". When registerName is
        /// given, the transaction's UpdateMachineName must match it.
        /// </summary>
        SectionDetails GetSpecialOrderCompletedInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null);

        SectionDetails GetWorkOrderCompletedInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null);

        /// <summary>
        /// An account payment counts when it is active, not marked returned (IsReturned is null),
        /// paid in the half-open range, and has at least one active detail on an active transaction
        /// with status "C".
        /// </summary>
        SectionDetails GetHouseAccountPayments(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null);

        SectionDetails GetPaidOutValues(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null);

        IEnumerable<ItemsPerSaleReportUIModel> GetItemsPerSale(DateTime startDate, DateTime endDate, TALLARIOEntities db);

        IEnumerable<ProductYtdMtdTtmModel> GetProductYtdMtdTtmSummed(DateTime endDate);

        IEnumerable<SalesItemReportUIModel> GetSalesItemReportData(DateTime startDate, DateTime endDate);

        IEnumerable<ItemizedSalesTaxReportModel> GetItemizedSalesTaxReportData(DateTime startDate, DateTime endDate);

        IEnumerable<SalesTaxReportUIModel> GetSalesTaxReportData(DateTime startDate, DateTime endDate, string registerName = null);

        IEnumerable<ItemsPerSaleReportUIModel> GetItemsPerSaleReportData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// One row per active completed transaction of the given customers in [startDate, endDate),
        /// newest first.
        /// </summary>
        IEnumerable<BasicTransactionTotalsModel> GetBasicTransactionTotalsByCustomer(TALLARIOEntities db, DateTime startDate, DateTime endDate, IEnumerable<int> customerIDs);

        /// <summary>
        /// COGS and average value on hand per product over the range.
        /// </summary>
        IEnumerable<InventoryTurnsReportUIModel> GetInventoryTurnsReportData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// The store's active exceptions, with the register, customer, employee and approving
        /// manager.
        /// </summary>
        IEnumerable<ExceptionsReportModel> GetExceptionsReportData();

        /// <summary>
        /// Quantity and value on hand per product at the end date: the current stock when the end
        /// date is today or later, otherwise the product rollups covering that date.
        /// </summary>
        IEnumerable<ValueOnHandReportModel> GetValueOnHandReportData(DateTime endDate, string dropDownDateString);

        /// <summary>
        /// The store's products that were out of stock in the date range.
        /// </summary>
        IEnumerable<OutOfStockReportUIModel> GetOutOfStockReportData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// One row per product sold in [startDate, endDate): quantity, sales and cost, with the
        /// product's current stock, costs and month/year-to-date quantities.
        /// </summary>
        IEnumerable<ItemSoldReportUIModel> GetItemSoldReportData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// One row per customer with completed transactions in [startDate, endDate).
        /// </summary>
        IEnumerable<UIModels.Customer.CustomerSalesModel> GetCustomerSalesData(DateTime startDate, DateTime endDate);

        /// <summary>
        /// The 80/20 report: every active product with its sales in [startDate, endDate), ranked,
        /// and marked "Top Percentage" while the products ranked above it make up less than
        /// topPercentage percent of the total of the rankBy figure.
        /// </summary>
        IEnumerable<SalesReport8020Model> GetSales8020ReportData(DateTime startDate, DateTime endDate, decimal topPercentage, bool includeZeroSaleItems, SalesReport8020RankByEnum rankBy, List<IEnumerable<long>> attributeProductIDs);

        /// <summary>
        /// One row per manufacturer of the store's products in stock, with the quantity and value
        /// on hand and the sales of the last numberOfDays days.
        /// </summary>
        List<ManufacturerInStoreSalesReportModel> GetManufacturerInStoreReport(int numberOfDays);

        /// <summary>
        /// One row per manufacturer with items sold in the last numberOfDays days, with those
        /// item rows.
        /// </summary>
        List<TModelType> GetManufacturerSalesReport<TModelType>(int numberOfDays) where TModelType : ManufacturerSalesReportModel, new();
    }

    /// <summary>
    /// A customer's transaction with its sales total, as GetBasicTransactionTotalsByCustomer returns it.
    /// </summary>
    public class BasicTransactionTotalsModel
    {
        public long TransactionID { get; set; }
        public int CustomerID { get; set; }
        public DateTime TransactionDate { get; set; }
        public decimal TotalSales { get; set; }
    }
}
