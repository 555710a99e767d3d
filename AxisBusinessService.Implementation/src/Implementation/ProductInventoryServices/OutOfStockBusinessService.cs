/*
 * Tracks stock-out periods for products. CheckOutOfStock compares an old and a new quantity, and
 * when the quantity crosses zero it either adds a new out-of-stock record or stamps a restock time
 * on the product's current records. Each method that reads or writes opens ServiceDataAccessHandle
 * in a using block, and the writing methods call SaveChanges inside that block. The day-count
 * queries read those records through the out-of-stock data service, either for one range or split
 * into weekly ranges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ProductInventoryServices;
using AxisDataService.Interfaces.ProductInventoryServices;
using AxisDataService.Interfaces.ProductSalesServices;
using Axis.Shared.Common.Helpers;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.ProductInventoryServices
{
    /// <summary>
    /// With the NonShared creation policy, MEF builds a new instance of this service for each
    /// import instead of sharing one.
    /// </summary>
    [Export(typeof(IOutOfStockBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class OutOfStockBusinessService : BusinessServiceBase, IOutOfStockBusinessService
    {
        /// <summary>
        /// Records a stock-out snapshot with the current price, cost and, when last week's sales
        /// exist, the 8-week average. An unknown product records nothing.
        /// </summary>
        public void ProductOutOfStock(long productID)
        {
            using (ServiceDataAccessHandle)
            {
                var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(productID);
                var lastWeekSales = ResolveDataService<IProductWeeklySalesDataService>().GetLastWeekSales(productID);

                // The sales lookup above runs even when the product is missing, but only a found
                // product leads to a write.
                if (product != null)
                {
                    var outOfStock = new OutOfStock
                    {
                        ProductID = productID,
                        OutOfStockDate = DateTime.Now,
                        RetailPrice = product.Price,
                        AverageCost = product.AverageCost
                    };

                    // Without last week's sales, Avg8WeeksSaleUnits is left unset on the new
                    // record.
                    if (lastWeekSales != null)
                    {
                        outOfStock.Avg8WeeksSaleUnits = lastWeekSales.Avg8WeeksSaleUnits;
                    }

                    HelperFunctions.SetCommonFields(outOfStock);
                    DataServiceUnitOfWork.DataAccessService.Add(outOfStock);
                    SaveChanges();
                }
            }
        }

        /// <summary>
        /// Closes every open stock-out for the product by setting the restock time.
        /// </summary>
        public void ProductBackInStock(long productID)
        {
            using (ServiceDataAccessHandle)
            {
                var outOfStockEntities = ResolveDataService<IOutOfStockDataService>().GetCurrentOutOfStock(productID);

                // When no current records come back, nothing changes and no save is made.
                if (outOfStockEntities.Count > 0)
                {
                    // Each matched record is stamped with its own DateTime.Now read and its common
                    // fields are refreshed, and all of them are then saved in one SaveChanges
                    // call.
                    foreach (var outOfStockEntity in outOfStockEntities)
                    {
                        outOfStockEntity.RestockDate = DateTime.Now;
                        HelperFunctions.UpdateCommonFields(outOfStockEntity);
                    }

                    SaveChanges();
                }
            }
        }

        /// <summary>
        /// Acts only when quantity crosses zero; a move from 5 to 3, or from -1 to 0, records
        /// nothing.
        /// </summary>
        public void CheckOutOfStock(long productID, int oldQuantity, int newQuantity)
        {
            // A move from 3 to 0 records a stock-out, and a move from 0 to 2 closes it. Each
            // branch opens its own data-access scope through the method it calls.
            if (oldQuantity > 0 && newQuantity <= 0)
            {
                ProductOutOfStock(productID);
            }
            else if (oldQuantity <= 0 && newQuantity > 0)
            {
                ProductBackInStock(productID);
            }
        }

        public int GetOutOfStockDays(long productId, DateTime startDate, DateTime endDate)
        {
            using (ServiceDataAccessHandle)
            {
                // The count comes straight from the data service for the whole range, with no
                // weekly split.
                return ResolveDataService<IOutOfStockDataService>().GetOutOfStockDays(productId, startDate, endDate);
            }
        }

        /// <summary>
        /// Keys are the start dates of the weekly ranges. Duplicate starts would make
        /// Dictionary.Add throw.
        /// </summary>
        public Dictionary<DateTime, int> GetOutOfStockDaysByWeek(long productId, DateTime startDate, DateTime endDate)
        {
            using (ServiceDataAccessHandle)
            {
                var dataService = ResolveDataService<IOutOfStockDataService>();
                var result = new Dictionary<DateTime, int>();

                // Each returned tuple holds a start date in Item1 and an end date in Item2, and
                // each week costs a separate data-service query inside the same scope.
                var dateRanges = DateUtilities.SplitDateRangesByWeek(startDate, endDate);
                foreach (var dateRange in dateRanges)
                {
                    var outOfStockDays = dataService.GetOutOfStockDays(productId, dateRange.Item1, dateRange.Item2);
                    result.Add(dateRange.Item1, outOfStockDays);
                }

                return result;
            }
        }
    }
}
