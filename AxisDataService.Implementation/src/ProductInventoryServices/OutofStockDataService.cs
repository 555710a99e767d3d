/*
 * Answers out-of-stock questions for one product in the current company and store. It lists which
 * outage records are still open and counts how many days the product was out of stock within a
 * date range. The count is computed in the database by summing each overlapping outage's day span,
 * clipped to the range.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.ProductInventoryServices;
using System.Data.Entity;

namespace AxisDataService.Implementation.ProductInventoryServices
{	
    using Product = TALLARIO.DataLayer.Product;
    [Export(typeof(IOutOfStockDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class OutOfStockDataService :
		DataServiceBase,
		IOutOfStockDataService
	{
        public IList<OutOfStock> GetCurrentOutOfStock(long productID)
		{
            // An outage is open when its row is active and has no restock date.
            return DataAccessService.All<OutOfStock>()
			    .Where(oos => oos.CompanyID == CompanyId && oos.StoreID == StoreId && 
                              oos.Active == true && oos.ProductID == productID && oos.RestockDate == null)
				.ToList();
		}

        /// <summary>
        /// Outages whose restock date equals their out-of-stock date are left out of the sum.
        /// </summary>
        public int GetOutOfStockDays(long productId, DateTime startDate, DateTime endDate)
        {
            // Each outage counts from its own start, or from the range start if it began earlier,
            // through the day before restock. If it was restocked after the range end or not at
            // all, it counts through the range end. Both start points are shifted back a day
            // before DiffDays. With a range of day 1 to day 30: out on day 5 and restocked on day
            // 12 gives DiffDays(day 4, day 11) = 7. Out on day 25 and never restocked gives 6. Out
            // before day 1 and never restocked gives 30. A missing product or a null total yields
            // 0.
            return DataAccessService.NoTracking<Product>()
                                    .Where(p => p.ProductID == productId)
                                    .Select(product => new
                                    {
                                        product,
                                        outofStocksDays = product.OutOfStock.Where(x => (x.OutOfStockDate <= startDate || x.OutOfStockDate <= endDate)
                                                                                           && ((x.RestockDate >= startDate || x.RestockDate == null)
                                                                                           && x.RestockDate != x.OutOfStockDate))
                                                                          .Sum(x => DbFunctions.DiffDays(
                                                                                                                x.OutOfStockDate >= startDate ? DbFunctions.AddDays(x.OutOfStockDate, -1) : DbFunctions.AddDays(startDate, -1),
                                                                                                                (x.RestockDate != null && x.RestockDate <= endDate) ? DbFunctions.AddDays(x.RestockDate.Value, -1) : endDate
                                                                                                )
                                                                                           )
                                    })
                                    .FirstOrDefault()?.outofStocksDays ?? 0;
        }
    }
}
