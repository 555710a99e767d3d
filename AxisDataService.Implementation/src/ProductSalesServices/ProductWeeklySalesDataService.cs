/*
 * Reads weekly sales rows for the current company and store. It returns raw rows over a date
 * range, optionally narrowed by department or product through the shared SalesQueries builder. It
 * also gives a per-product eight-week average, last week's row for a product, and the latest week
 * recorded.
 */
using System;
using System.Linq;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using AxisDataService.Interfaces.ProductSalesServices;
using AxisBaseDataService.Implementation;
using System.Collections.Generic;
using Axis.Shared.Common.Helpers;

namespace AxisDataService.Implementation.ProductSalesServices
{
    [Export(typeof(IProductWeeklySalesDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductWeeklySalesDataService :
        DataServiceBase,
        IProductWeeklySalesDataService
    {
        /// <summary>
        /// Returns a map from product id to the product's total sales units in the range, divided
        /// by a fixed 8 whatever the number of weeks present. For example, 40 units over five weeks
        /// gives 5. Products with no rows in the range are absent from the map.
        /// </summary>
        public Dictionary<long, decimal> GetAverage8WeeksSaleUnits(DateTime startDate, DateTime endDate, int? productId = null)
        {
            var query = DataAccessService.NoTracking<WeeklySales>()
                .Where(x => x.CompanyID == CompanyId
                         && x.StoreID == StoreId
                         && x.WeekBeginningDate >= startDate
                         && x.WeekBeginningDate <= endDate);
            // Without a product id, every product in the range is averaged.
            if (productId.HasValue)
                query = query.Where(x => x.ProductID == productId);
            // The anonymous wrappers carry each row unchanged, and grouping is by ProductID alone.
            return query.Select(weeklySale => new { weeklySale, item = new { weeklySale } })
                    .GroupBy(h => new { ProductID = h.item.weeklySale.ProductID }, h => h.item)
                    .Select(g => new
                    {
                        ProductId = g.Key.ProductID,
                        Average8WeeksSales = g.Sum(x => x.weeklySale.SalesUnits) / 8m
                    })
                    .ToDictionary(x => x.ProductId, x => x.Average8WeeksSales);
        }

        public List<WeeklySales> GetWeeklySales(DateTime startDate, DateTime endDate)
        {
            // These three methods share one base query and differ only in the extra filter applied
            // before the list is built.
            return SalesQueries.WeeklySalesQuery(DataAccessService, CompanyId, StoreId, startDate, endDate)
                .ToList();
        }

        public List<WeeklySales> GetWeeklySalesByDepartment(DateTime startDate, DateTime endDate, string deptName)
        {
            return SalesQueries.WeeklySalesQuery(DataAccessService, CompanyId, StoreId, startDate, endDate)
                .Where(x => x.Product.DepartmentAttribute.Name == deptName)
                .ToList();
        }

        public List<WeeklySales> GetWeeklySalesByProduct(DateTime startDate, DateTime endDate, long productId)
        {
            return SalesQueries.WeeklySalesQuery(DataAccessService, CompanyId, StoreId, startDate, endDate)
                .Where(x => x.ProductID == productId)
                .ToList();
        }

        public WeeklySales GetLastWeekSales(long productID)
        {
            // A row is found only when its WeekBeginningDate equals exactly the date the helper
            // derives from today with an offset of one. Otherwise the method returns null.
            DateTime lastWeekBeginningDate = DateUtilities.WeekStartDatePreviousByXWeeks(DateTime.Today, 1);
            return DataAccessService.NoTracking<WeeklySales>()
                    .FirstOrDefault(x => x.CompanyID == CompanyId
                                      && x.StoreID == StoreId
                                      && x.ProductID == productID
                                      && x.WeekBeginningDate == lastWeekBeginningDate);
        }

        public DateTime? GetLastWeeklySalesRunDate()
        {
            // The cast to nullable makes Max return null when no rows exist instead of throwing.
            return DataAccessService.NoTracking<WeeklySales>()
                .Where(x => x.CompanyID == CompanyId
                         && x.StoreID == StoreId)
                .Max(x => (DateTime?)x.WeekBeginningDate);
        }
    }
}
