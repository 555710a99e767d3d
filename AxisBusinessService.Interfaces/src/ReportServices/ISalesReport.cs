/*
 * Declares a single report call that turns a date into a list of product line items.
 */
using System;
using System.Collections.Generic;
using AxisBusinessService.Model.Report;

namespace AxisBusinessService.Interfaces.ReportServices
{
    /// <summary>
    /// The twelve-month sales report.
    /// </summary>
    public interface ISalesReport
    {
        /// <summary>
        /// The result is an IList, so callers should not rely on any particular list type.
        /// </summary>
        IList<ProductLineItem> Get12MonthSalesReport(DateTime reportDate);
    }
}
