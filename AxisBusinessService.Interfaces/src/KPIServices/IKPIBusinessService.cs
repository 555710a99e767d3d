/*
 * Declares the store's key performance figures. Most of them are date-range queries that return
 * decimal ratios or totals. It also declares a list of sales trends, the previous month's store
 * rollup, membership summaries and a declined count, and three read-only flags about historical
 * store and product data.
 */
using System;
using System.Collections.Generic;
using AxisBusinessService.Interfaces.Memberships;
using AxisBusinessService.Model.Membership;
using TALLARIO.DataLayer;
using UIModels;

namespace AxisBusinessService.Interfaces.KPIServices
{
    /// <summary>
    /// The store's key performance figures.
    /// </summary>
    public interface IKPIBusinessService
    {
        /// <summary>
        /// Exposes the membership report service, whose GetMembershipSummary and
        /// GetMemberShipDeclinedCount have the same signatures as the two membership members at the
        /// end of this interface.
        /// </summary>
        IMembershipReportBusinessService MembershipBusinessService { get; }

        bool IsHistoricalStoreDailyComplete { get; }

        bool IsHistoricalStoreMonthlyComplete { get; }

        bool IsHistoricalProductDailyComplete { get; }

        decimal GetTurnsValue(DateTime beginDate, DateTime endDate);

        decimal GetSalesValue(DateTime beginDate, DateTime endDate);

        decimal GetGrossProfitPercent(DateTime startDate, DateTime endDate);

        decimal GetItemsPerTransaction(DateTime startDate, DateTime endDate);

        RollupStoreMonthly PreviousMonthRollup();

        decimal GetUniqueItemsPerTransaction(DateTime startDate, DateTime endDate);

        decimal GetAvgTransactionAmount(DateTime startDate, DateTime endDate);

        IList<SalesTrendModel> GetSalesTrends(DateTime startDate, DateTime endDate);

        /// <summary>
        /// The boolean sits in the same position as isBeforeTwoEightInstall on the membership
        /// report service.
        /// </summary>
        IEnumerable<MembershipSummaryModel> GetMembershipSummary(DateTime startDate, DateTime endDate, bool twoEightInstallDate);

        int GetMemberShipDeclinedCount(DateTime startDate, DateTime endDate);
    }
}
