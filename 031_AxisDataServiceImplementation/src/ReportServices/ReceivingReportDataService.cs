using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model;
using AxisCommonModel.Receiving;
using AxisConstantLibrary;
using AxisDataService.Implementation.SerialUpcServices;
using AxisDataService.Interfaces.ReportServices;
using Microsoft.Practices.ServiceLocation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Receiving;

namespace AxisDataService.Implementation.ReportServices
{
    [Export(typeof(IReceivingReportDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class ReceivingReportDataService : DataServiceBase, IReceivingReportDataService
    {
        /// <summary>
        /// Returns null for any type not handled by the switch.
        /// </summary>
        public List<ReceivingHistoryModel> GetReceivingHistoryReport(DateTime startDate, DateTime endDate, ReceivingHistoryDataType receivingHistoryType)
        {
            List<ReceivingHistoryModel> historyData = null;
            switch (receivingHistoryType)
            {
                case ReceivingHistoryDataType.Receiving:
                    historyData = GetPOHistory(startDate, endDate, receivingHistoryType);
                    break;
                case ReceivingHistoryDataType.Invoice:
                    historyData = GetInvoiceHistory(startDate, endDate, receivingHistoryType);
                    break;
                case ReceivingHistoryDataType.All:
                    var poHistory = GetPOHistory(startDate, endDate, receivingHistoryType);
                    var invoiceHistory = GetInvoiceHistory(startDate, endDate, receivingHistoryType);
                    // Union removes duplicates by the model's equality, so it only merges
                    // identical instances unless ReceivingHistoryModel overrides Equals. The
                    // combined list is sorted newest submission first, while the single-type
                    // branches keep whatever order their query returns.
                    historyData = poHistory.Union(invoiceHistory).OrderByDescending(i => i.SubmittedDate).ToList();
                    break;
            }

            return historyData;
        }
    }
}
