using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Product;

namespace AxisDataService.Interfaces.ReportServices
{
    /// <summary>
    /// Data service contract of SalesReportDataService.
    /// </summary>
    public interface ISalesReportDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// One row per product and month with sales in [startDate, endDate], and one row with no
        /// sales for each other active product of the store.
        /// </summary>
        List<ProductSales> GetSales12Monthreport(DateTime startDate, DateTime endDate);
    }
}
