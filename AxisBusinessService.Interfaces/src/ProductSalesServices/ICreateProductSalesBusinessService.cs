using System;

namespace AxisBusinessService.Interfaces.ProductSalesServices
{
    /// <summary>
    /// Rebuilds the daily and weekly product sales tables.
    /// </summary>
    public interface ICreateProductSalesBusinessService
    {
        /// <summary>
        /// Rebuilds daily sales from startDate through yesterday, netting each product-day's
        /// returns against its sales.
        /// </summary>
        void InsertDailyProductSales(DateTime startDate);

        /// <summary>
        /// Rebuilds weekly totals week by week, from the week containing startDate through the last
        /// completed week.
        /// </summary>
        void InsertWeeklyProductSales(DateTime startDate);
    }
}
