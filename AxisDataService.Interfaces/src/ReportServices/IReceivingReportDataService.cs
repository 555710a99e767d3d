using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Receiving;
using AxisCommonModel.Receiving;
using AxisConstantLibrary;

namespace AxisDataService.Interfaces.ReportServices
{
    /// <summary>
    /// Data service contract of ReceivingReportDataService.
    /// </summary>
    public interface IReceivingReportDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Returns null for any type not handled by the switch.
        /// </summary>
        List<ReceivingHistoryModel> GetReceivingHistoryReport(DateTime startDate, DateTime endDate, ReceivingHistoryDataType receivingHistoryType);

        /// <summary>
        /// One row per item received for this store in [startDate, endDate], newest first.
        /// </summary>
        ObservableCollection<ReceivingHistoryByItemModel> GetReceivingHistoryByItemReport(DateTime startDate, DateTime endDate);
    }
}
