using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Product;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.ProductSalesServices
{
    /// <summary>
    /// Data service contract of ProductDailySalesDataService: daily sales/returns per product.
    /// </summary>
    public interface IProductDailySalesDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Gets the Daily Sales
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        List<ProductSales> GetDailySales(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Gets the Daily Sales Return
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        List<ProductSales> GetDailySalesReturn(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Returns the daily sales which is saved in the daily sales table
        /// </summary>
        /// <param name="startDate">Start date</param>
        /// <param name="endDate">End date</param>
        List<DailySales> GetConsolidatedDailySales(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Gets the Last Run Date for Daily Sales Generation
        /// </summary>
        DateTime? GetLastDailySalesRunDate();
    }
}
