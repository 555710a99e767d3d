using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ReportServices;
using AxisBusinessService.Model.Receiving;
using AxisCommonModel.Receiving;
using AxisConstantLibrary;
using AxisDataService.Interfaces.ReportServices;
using LinqKit;
using System;
using FenveNor.Services.Logging;
using AxisBusinessService.Model.Product;
using AxisConstantLibrary.Qualifiers;

namespace AxisBusinessService.Implementation.ReceivingService
{
    /// <summary>
    /// Receiving history reports by date range, taken from the receiving report data service with
    /// submitted and received times trimmed to whole seconds.
    /// </summary>
    [Export(typeof(IReceivingReportBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReceivingReportBusinessService : BusinessServiceBase, IReceivingReportBusinessService
    {
        /// <summary>
        /// Gets the receiving history report.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="receivingHistoryType">Type of the receiving history.</param>
        /// <returns>
        /// If no records are found an empty list will be returned.
        /// </returns>
        public List<ReceivingHistoryModel> GetReceivingHistoryReport(DateTime startDate, DateTime endDate, ReceivingHistoryDataType receivingHistoryType)
        {
            using (ServiceDataAccessHandle)
            {
                var result = DataServiceUnitOfWork.ResolveDataService<IReceivingReportDataService>().GetReceivingHistoryReport(startDate, endDate, receivingHistoryType);
                // Rebuilding SubmittedDate keeps only whole seconds, so milliseconds and ticks are
                // dropped and the Kind becomes Unspecified. This throws if any row has a null
                // SubmittedDate.
                result.ForEach(n => n.SubmittedDate = new DateTime(n.SubmittedDate.Value.Year, n.SubmittedDate.Value.Month, n.SubmittedDate.Value.Day, n.SubmittedDate.Value.Hour, n.SubmittedDate.Value.Minute, n.SubmittedDate.Value.Second));

                return result;
            }
        }

        /// <summary>
        /// Gets the receiving history report by item.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <returns></returns>
        public ObservableCollection<ReceivingHistoryByItemModel> GetReceivingHistoryByItemReport(
            DateTime startDate, DateTime endDate)
        {
            using (ServiceDataAccessHandle)
            {
                var result = DataServiceUnitOfWork.ResolveDataService<IReceivingReportDataService>().GetReceivingHistoryByItemReport(startDate, endDate);
                // ReceivedDate is trimmed to whole seconds in the same way, and a null
                // ReceivedDate throws.
                result.ForEach(n => n.ReceivedDate = new DateTime(n.ReceivedDate.Value.Year, n.ReceivedDate.Value.Month, n.ReceivedDate.Value.Day, n.ReceivedDate.Value.Hour, n.ReceivedDate.Value.Minute, n.ReceivedDate.Value.Second));

                return result;
            }
        }
    }
}
