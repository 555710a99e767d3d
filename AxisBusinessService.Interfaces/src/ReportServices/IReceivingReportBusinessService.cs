using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxisBusinessService.Model.Receiving;
using AxisCommonModel.Receiving;
using AxisConstantLibrary;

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

        /// <summary>
        /// Gets the receiving history report.
        /// </summary>
        List<ReceivingHistoryModel> GetReceivingHistoryReport(DateTime startDate, DateTime endDate, ReceivingHistoryDataType receivingHistoryType);
    }
}
