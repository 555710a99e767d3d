/*
 * Declares KPI queries over store sales. Six of them take a date range and return one decimal,
 * GetSalesTrends returns a list for a range, and the three GetIsHistorical flags report rollup
 * completeness. ThisMonthSoFarDailyRollup and PreviousMonthRollup take no dates, so they set their
 * own period.
 */
using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;
using UIModels;

namespace AxisDataService.Interfaces.KPIServices
{
    /// <summary>
    /// Data service contract of KPIDataService: KPIs (avg sale, GP%, items/sale, trends, turns, rollup completeness).
    /// </summary>
    public interface IKPIDataService : IDataService, IDataServiceInitialize
    {
        bool GetIsHistoricalStoreDailyComplete();

        bool GetIsHistoricalStoreMonthlyComplete();

        bool GetIsHistoricalProductDailyComplete();

        /// <summary>
        /// GetTurnsValue and GetSalesValue name the start of the range beginDate, while the others
        /// use startDate.
        /// </summary>
        decimal GetTurnsValue(DateTime beginDate, DateTime endDate);

        decimal GetSalesValue(DateTime beginDate, DateTime endDate);

        decimal GetGrossProfitPercent(DateTime startDate, DateTime endDate);

        decimal GetItemsPerTransaction(DateTime startDate, DateTime endDate);

        IEnumerable<RollupStoreDaily> ThisMonthSoFarDailyRollup();

        RollupStoreMonthly PreviousMonthRollup();

        decimal GetUniqueItemsPerTransaction(DateTime startDate, DateTime endDate);

        decimal GetAvgTransactionAmount(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Returns a list of trend rows for the range rather than a single figure.
        /// </summary>
        IList<SalesTrendModel> GetSalesTrends(DateTime startDate, DateTime endDate);
    }
}
