using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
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
    }
}
