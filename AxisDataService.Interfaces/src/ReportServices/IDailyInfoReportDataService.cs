using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisCommonModel.Reports;

namespace AxisDataService.Interfaces.ReportServices
{
    /// <summary>
    /// Data service contract of DailyInfoReportDataService: daily info (EOD) report model from many aggregates.
    /// </summary>
    public interface IDailyInfoReportDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Delegates straight to GetMockedData, which does all the querying and assembly.
        /// </summary>
        IEnumerable<DailyInfoReportModel> GetDailyInfoReportData(DateTime startDate, DateTime endDate, string selectedRegister = null);

        /// <summary>
        /// Builds a single summary row for the range, optionally for one register, from many
        /// separate aggregate queries on one context.
        /// </summary>
        IEnumerable<DailyInfoReportModel> GetMockedData(DateTime startDate, DateTime endDate, string selectedRegister = null);
    }
}
