using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.ProductInventoryServices
{
    /// <summary>
    /// Data service contract of OutOfStockDataService: current out-of-stock, days out.
    /// </summary>
    public interface IOutOfStockDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Uses tracked All rather than NoTracking, so the returned records can be changed and
        /// saved through the same context. Open records are those active with no restock date.
        /// </summary>
        IList<OutOfStock> GetCurrentOutOfStock(long productID);

        /// <summary>
        /// Counts out-of-stock days inside the range. The first day counted is the later of the
        /// out-of-stock date and startDate; the last is the day before restock, or endDate if still
        /// out or restocked after it.
        /// </summary>
        int GetOutOfStockDays(long productId, DateTime startDate, DateTime endDate);
    }
}
