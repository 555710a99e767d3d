/*
 * Exposes two report queries on the business service, each passing its dates straight to
 * ReportDataService and returning that result as is, with no filtering, validation or caching
 * here.
 */
using AxisBaseBusinessService.Implementation;
using AxisDataService.Interfaces.ReportServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using AxisBusinessService.Interfaces.ReportServices;
using Axis.Enterprise.DIContainer;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using AxisBusinessService.Excel.Common;
using System.Windows;
using AxisBusinessService.Model.Report;

namespace AxisBusinessService.Implementation.ReportServices
{
    public partial class ReportBusinessService : BusinessServiceBase, IReportBusinessService
    {
        /// <summary>
        /// Takes only an end date and forwards it, so any period windows behind the summed values
        /// are worked out outside this method.
        /// </summary>
        public IEnumerable<ProductYtdMtdTtmModel> GetProductYtdMtdTtmSummed(DateTime endDate)
        {
            return ReportDataService.GetProductYtdMtdTtmSummed(endDate);


        }

        /// <summary>
        /// Passes both dates on exactly as given; this layer does no range handling of its own.
        /// </summary>
        public Dictionary<string, string> GetRegisterNamesUsedForTimePeriod(DateTime startDate, DateTime endDate)
        {
            return ReportDataService.GetRegisterNamesUsedForTimePeriod(startDate, endDate);
        }
    }
}
