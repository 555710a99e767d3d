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
    }
}
