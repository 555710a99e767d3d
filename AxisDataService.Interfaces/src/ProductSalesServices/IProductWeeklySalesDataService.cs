/*
 * Declares reads of weekly sales over a date range, in full or narrowed to a department or a
 * product, plus an eight-week unit average and the last generation run date.
 */
using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.ProductSalesServices
{
    /// <summary>
    /// Data service contract of ProductWeeklySalesDataService: weekly sales, 8-week average.
    /// </summary>
    public interface IProductWeeklySalesDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Returns decimals keyed by long; productId is optional and defaults to null.
        /// </summary>
        Dictionary<long, decimal> GetAverage8WeeksSaleUnits(DateTime startDate, DateTime endDate, int? productId = null);

        List<WeeklySales> GetWeeklySales(DateTime startDate, DateTime endDate);

        List<WeeklySales> GetWeeklySalesByDepartment(DateTime startDate, DateTime endDate, string deptName);

        List<WeeklySales> GetWeeklySalesByProduct(DateTime startDate, DateTime endDate, long productId);

        WeeklySales GetLastWeekSales(long productID);

        /// <summary>
        /// Nullable, so a caller must handle the case of no recorded run.
        /// </summary>
        DateTime? GetLastWeeklySalesRunDate();
    }
}
