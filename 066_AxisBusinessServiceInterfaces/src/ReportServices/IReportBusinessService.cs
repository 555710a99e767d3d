using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxisBaseBusinessService.Interfaces;
using AxisDataService.Interfaces.ReportServices;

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
    }
}
