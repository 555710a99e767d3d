using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Report;
using AxisCommonModel.Reports;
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
