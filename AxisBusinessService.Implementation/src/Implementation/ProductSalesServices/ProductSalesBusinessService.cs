/*
 * Builds per-week sales metrics for one product by combining out-of-stock day counts from
 * IOutOfStockBusinessService with stored weekly sales rows, and exposes the last daily and weekly
 * sales run dates from the data services. Lost sales are estimated by spreading the eight-week
 * average units over seven days and multiplying by the days out of stock.
 */
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Implementation.Translators;
using AxisBusinessService.Interfaces.ProductInventoryServices;
using AxisBusinessService.Interfaces.ProductSalesServices;
using AxisBusinessService.Model.Product;
using AxisBusinessService.Model.ProductSales;
using AxisCommonModel.Product;
using AxisDataService.Interfaces.ProductSalesServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using Axis.Shared.Common.Helpers;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.ProductSalesServices
{
    [Export(typeof(IProductSalesBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductSalesBusinessService : AxisBaseBusinessService.Implementation.BusinessServiceBase, IProductSalesBusinessService
    {
        public List<ProductWeeklySalesMetricModel> GetProductSalesMetricsByWeek(long productId, DateTime startDate, DateTime endDate)
        {
            startDate = DateUtilities.FirstDayOfWeek(startDate.Date);
            // Both bounds are moved to week starts; the weekly sales query uses the start of the
            // last week, while the out-of-stock query runs through that week's last day.
            endDate = DateUtilities.FirstDayOfWeek(endDate.Date);
            var lastDayOfWeek = DateUtilities.EndDayOfWeek(endDate);

            var outOfStockDays = ResolveBusinessService<IOutOfStockBusinessService>(true).GetOutOfStockDaysByWeek(productId, startDate, lastDayOfWeek);
            var weeklySales = ResolveDataService<IProductWeeklySalesDataService>().GetWeeklySalesByProduct(startDate, endDate, productId);

            var result = new List<ProductWeeklySalesMetricModel>();

            // One model is produced per week key returned by the out-of-stock lookup; weeks with
            // no weekly sales row keep only the date and the days out of stock.
            foreach (var kvp in outOfStockDays)
            {
                var ws = weeklySales.FirstOrDefault(x => x.WeekBeginningDate == kvp.Key);
                var model = new ProductWeeklySalesMetricModel() { WeekBeginningDate = kvp.Key, DaysOutOfStock = kvp.Value };

                if (ws != null)
                {
                    model.SalesUnits = ws.SalesUnits;
                    model.SalesDollars = ws.SalesAmount;
                    model.Avg8WeeksSalesUnits = ws.Avg8WeeksSaleUnits.HasValue ? ws.Avg8WeeksSaleUnits.Value : 0;
                    model.CostOfGoodsSold = ws.COGSAmount;
                    // Example: an eight-week average of 14 units and 3 days out of stock gives 14
                    // / 7 * 3 = 6 lost units, and at a price of 2.50 that is 15 lost dollars.
                    model.LostSalesUnits = (model.Avg8WeeksSalesUnits / 7) * model.DaysOutOfStock;
                    model.LostSalesDollars = model.LostSalesUnits * ws.Price;
                    model.GrossProfitDollars = ws.SalesAmount - ws.COGSAmount;
                    // The percentage stays at its default when sales are zero, avoiding a division
                    // by zero.
                    if (ws.SalesAmount != 0)
                        model.GrossProfitPercentile = (model.GrossProfitDollars / ws.SalesAmount) * 100;
                    model.MinLevel = ws.MinLevel;
                    model.MaxLevel = ws.MaxLevel;
                }

                result.Add(model);
            }

            return result;
        }

        public async Task<List<ProductSales>> GetProductWeeklySalesAsync(DateTime startDate, DateTime endDate)
        {
            return null;
        }

        public DateTime? GetLastDailySalesRunDate()
        {
            return ResolveDataService<IProductDailySalesDataService>().GetLastDailySalesRunDate();
        }

        public DateTime? GetLastWeeklySalesRunDate()
        {
            return ResolveDataService<IProductWeeklySalesDataService>().GetLastWeeklySalesRunDate();
        }
    }
}
