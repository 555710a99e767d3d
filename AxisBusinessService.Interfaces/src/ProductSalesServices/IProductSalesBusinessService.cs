/*
 * Declares the weekly sales metrics of one product, an asynchronous weekly sales query over a date
 * range, and the dates of the last daily and weekly sales runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AxisBusinessService.Model.Product;
using AxisBusinessService.Model.ProductSales;

namespace AxisBusinessService.Interfaces.ProductSalesServices
{
    /// <summary>
    /// Weekly product sales metrics.
    /// </summary>
    public interface IProductSalesBusinessService
    {
        List<ProductWeeklySalesMetricModel> GetProductSalesMetricsByWeek(long productId, DateTime startDate, DateTime endDate);

        Task<List<ProductSales>> GetProductWeeklySalesAsync(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Both run dates are nullable.
        /// </summary>
        DateTime? GetLastDailySalesRunDate();

        DateTime? GetLastWeeklySalesRunDate();
    }
}
