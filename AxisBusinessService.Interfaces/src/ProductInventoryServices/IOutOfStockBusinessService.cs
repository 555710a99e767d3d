using System;
using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;

namespace AxisBusinessService.Interfaces.ProductInventoryServices
{
    /// <summary>
    /// Tracks when products go out of stock and come back.
    /// </summary>
    public interface IOutOfStockBusinessService : IBusinessService
    {
        /// <summary>
        /// The product's days out of stock in each week of the range, keyed by the week's start.
        /// </summary>
        Dictionary<DateTime, int> GetOutOfStockDaysByWeek(long productId, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Records a stock-out snapshot with the current price, cost and, when last week's sales
        /// exist, the 8-week average. An unknown product records nothing.
        /// </summary>
        void ProductOutOfStock(long productID);

        /// <summary>
        /// Closes every open stock-out for the product by setting the restock time.
        /// </summary>
        void ProductBackInStock(long productID);

        void CheckOutOfStock(long productID, int oldQuantity, int newQuantity);

        int GetOutOfStockDays(long productId, DateTime startDate, DateTime endDate);
    }
}
