using System;
using System.Collections.ObjectModel;
using AxisBusinessService.Model.Receiving;

namespace AxisBusinessService.Interfaces.ReportServices
{
    /// <summary>
    /// Receiving history reports.
    /// </summary>
    public interface IReceivingReportBusinessService
    {
        /// <summary>
        /// The items received in the date range.
        /// </summary>
        ObservableCollection<ReceivingHistoryByItemModel> GetReceivingHistoryByItemReport(DateTime startDate, DateTime endDate);
    }
}
