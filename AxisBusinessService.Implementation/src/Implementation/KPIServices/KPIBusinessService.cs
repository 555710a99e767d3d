/*
 * Serves store KPI figures by passing calls to the KPI data service, and membership calls to the
 * membership report service. Both services arrive through the MEF importing constructor. Three
 * completion flags are cached in fields: once the data service reports true, the instance keeps
 * that value, while a false result is asked again on every read. GetSalesTrends is the only method
 * that reshapes data; it pads months the data service returned no row for. NonShared creation
 * gives each importer its own instance, so the cached flags are per instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.Memberships;
using AxisDataService.Interfaces.KPIServices;
using AxisBusinessService.Interfaces.KPIServices;
using AxisBusinessService.Model.Membership;
using UIModels;

namespace AxisBusinessService.Implementation.KPIServices
{
    [Export(typeof(IKPIBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KPIBusinessService : BusinessServiceBase, IKPIBusinessService
    {
        /// <summary>
        /// These fields act as caches that only ever move from false to true within an instance.
        /// </summary>
        private bool _isHistoricalStoreDailyComplete;
        private bool _isHistoricalStoreMonthlyComplete;
        private bool _isHistoricalProductDailyComplete;

        public IKPIDataService KPIDataService { get; }

        public IMembershipReportBusinessService MembershipBusinessService { get; }

        public bool IsHistoricalStoreDailyComplete
        {
            get
            {
                // The data service is queried only while the cached value is false.
                if (!_isHistoricalStoreDailyComplete)
                {
                    _isHistoricalStoreDailyComplete = KPIDataService.GetIsHistoricalStoreDailyComplete();
                }
                return _isHistoricalStoreDailyComplete;
            }
        }

        public bool IsHistoricalStoreMonthlyComplete
        {
            get
            {
                if (!_isHistoricalStoreMonthlyComplete)
                {
                    _isHistoricalStoreMonthlyComplete = KPIDataService.GetIsHistoricalStoreMonthlyComplete();
                }
                return _isHistoricalStoreMonthlyComplete;
            }
        }

        public bool IsHistoricalProductDailyComplete
        {
            get
            {
                if (!_isHistoricalProductDailyComplete)
                {
                    _isHistoricalProductDailyComplete = KPIDataService.GetIsHistoricalProductDailyComplete();
                }
                return _isHistoricalProductDailyComplete;
            }
        }

        /// <summary>
        /// The date range goes to the data service unchanged; this method does no calculation of
        /// its own.
        /// </summary>
        public decimal GetTurnsValue(DateTime beginDate, DateTime endDate)
        {
            return KPIDataService.GetTurnsValue(beginDate, endDate);
        }

        public decimal GetSalesValue(DateTime beginDate, DateTime endDate)
        {
            return KPIDataService.GetSalesValue(beginDate, endDate);
        }

        public decimal GetGrossProfitPercent(DateTime startDate, DateTime endDate)
        {
            return  KPIDataService.GetGrossProfitPercent(startDate, endDate);
        }

        public decimal GetItemsPerTransaction(DateTime startDate, DateTime endDate)
        {
            return KPIDataService.GetItemsPerTransaction(startDate, endDate);
        }

        public RollupStoreMonthly PreviousMonthRollup()
        {
            return KPIDataService.PreviousMonthRollup();
        }

        public decimal GetUniqueItemsPerTransaction(DateTime startDate, DateTime endDate)
        {
            return KPIDataService.GetUniqueItemsPerTransaction(startDate, endDate);
        }

        public decimal GetAvgTransactionAmount(DateTime startDate, DateTime endDate)
        {
            return KPIDataService.GetAvgTransactionAmount(startDate, endDate);
        }

        /// <summary>
        /// Returns the data service's trends plus an empty row for each month it skipped. The
        /// returned list must therefore accept Add.
        /// </summary>
        public IList<SalesTrendModel> GetSalesTrends(DateTime startDate, DateTime endDate)
        {
            // The start date is moved to the first of its month. The end date is moved to the
            // first of the previous month, so the end month itself is never padded. Example: 15
            // Mar to 10 Jun pads March, April and May only.
            var startDateInt = new DateTime(startDate.Year, startDate.Month, 1);
            var endDateInt = new DateTime(endDate.Year, endDate.Month, 1).AddMonths(-1);
            // The data service receives the original dates, not the month-aligned ones.
            var trends = KPIDataService.GetSalesTrends(startDate, endDate);

            for (var date = startDateInt; date <= endDateInt; date = date.AddMonths(1))
            {
                var current = date;
                // Matching uses year and month only, so a trend dated on any day of a month counts
                // for that month.
                if (!trends.Any(trend => trend.Date.Year == current.Year && trend.Date.Month == current.Month))
                {
                    // Padded rows set only Date and are appended after the returned rows, so the
                    // list is not sorted by date. If the start month falls after the padding end,
                    // no rows are added.
                    trends.Add(new SalesTrendModel { Date = current });
                }
            }

            return trends;
        }

        /// <summary>
        /// All three arguments go to the membership report service unchanged.
        /// </summary>
        public IEnumerable<MembershipSummaryModel> GetMembershipSummary(DateTime startDate, DateTime endDate, bool twoEightInstallDate)
        {
            return MembershipBusinessService.GetMembershipSummary(startDate, endDate, twoEightInstallDate);
        }

        public int GetMemberShipDeclinedCount(DateTime startDate, DateTime endDate)
        {
            return MembershipBusinessService.GetMemberShipDeclinedCount(startDate, endDate);
        }

        /// <summary>
        /// MEF supplies both services through this constructor; neither is replaced later.
        /// </summary>
        [ImportingConstructor]
        public KPIBusinessService(
                IKPIDataService kpiDataService,
                IMembershipReportBusinessService membershipBusinessService)
        {
            KPIDataService = kpiDataService;
            MembershipBusinessService = membershipBusinessService;
        }
    }
}
