using System;
using System.Collections.Generic;
using System.Linq;

using AxisBaseDataService.Interfaces;
using AxisCommonModel.Product;
using TALLARIO.DataLayer;
using UIModels;

namespace AxisDataService.Interfaces.RollupServices
{
    /// <summary>
    /// Data service contract of RollupDataService: write/read daily/monthly store and product rollups.
    /// </summary>
    public interface IRollupDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Returns the Date of the RollupStoreDailies row that sorts first by descending Date. With
        /// no such rows it falls back to the timestamp of the first Transactions row, and with
        /// neither it returns null.
        /// </summary>
        DateTime? GetFirstRollupStoreDailyDate();

        /// <summary>
        /// Adds every daily rollup and, if missing, the store's historical-daily marker, then saves
        /// all of it in one SaveChanges call. Nothing here checks whether a date already exists, so
        /// callers use DoesRollupDateExist to avoid duplicate rows.
        /// </summary>
        void WriteDailyRollupsToDB(List<RollupStoreDaily> rollupList);

        /// <summary>
        /// This matches on exact equality, so the day passed in must carry the same time part as
        /// the stored Date.
        /// </summary>
        bool DoesRollupDateExist(DateTime day);

        /// <summary>
        /// Fallback order is the SumMonth of the row that sorts first by descending SumMonth, then
        /// the earliest daily rollup Date, then the first Transactions row's timestamp, then null.
        /// </summary>
        DateTime? GetFirstRollupStoreMonthlyDate();

        /// <summary>
        /// This works like WriteDailyRollupsToDB but for monthly rows and the historical-monthly
        /// marker, with one SaveChanges call for all of it.
        /// </summary>
        void WriteMonthlyRollupsToDB(List<RollupStoreMonthly> rollupList);

        /// <summary>
        /// This uses exact equality on SumMonth, which SumDailyTotalsForMonth sets to the startDate
        /// it was given.
        /// </summary>
        bool DoesRollupSumMonthExist(DateTime day);

        /// <summary>
        /// Builds the monthly row in memory and does not save it. Both bounds are inclusive, and
        /// SumMonth is set to startDate. For example, Mar 1 to Mar 31 takes in every daily row
        /// dated in that range.
        /// </summary>
        RollupStoreMonthly SumDailyTotalsForMonth(DateTime startDate, DateTime endDate, int storeId);

        DateTime? GetFirstRollupProductDailyDate();

        /// <summary>
        /// ToList runs the query before the context is disposed, so the caller gets materialized
        /// results.
        /// </summary>
        IEnumerable<InventoryTurnsModel> GetProductCOGSInfo(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Selects this store's rows whose Begin/End span starts before, lies within, or reaches
        /// past the requested range, compared by date only. It groups them by product UPC, with the
        /// newest BeginDate first inside each group.
        /// </summary>
        IEnumerable<IGrouping<string, RollupDailyModel>> GetProductDailies(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Returns DateTime.MinValue, not null, when no active Product audit exists.
        /// </summary>
        DateTime GetFirstProductAuditDate();

        /// <summary>
        /// One daily rollup row per product of the store with a Product audit in the range, with
        /// the physical quantity and average cost its last audits in the range left it with.
        /// </summary>
        IEnumerable<RollupProductDaily> GetProductsAuditedForDateRange(DateTime startDate, DateTime endDate);

        /// <summary>
        /// One row covers a span of days while a product's cost and quantity stay unchanged. A
        /// change closes the previous span on the day before the new BeginDate and opens a new row.
        /// If nothing changed, the latest row's EndDate is stretched to the incoming EndDate.
        /// </summary>
        void SaveProductRollupsToDB(List<RollupProductDaily> dailyProductRollupList);

        /// <summary>
        /// Returns the largest EndDate across all products, or DateTime.MinValue if none exist.
        /// </summary>
        DateTime GetLastDateProductRollupRan();

        bool YesterdayRollupComplete();

        IEnumerable<TALLARIO.DataLayer.Product> GetAllProducts();

        bool HasAnyDailyProductRollups();
    }
}
