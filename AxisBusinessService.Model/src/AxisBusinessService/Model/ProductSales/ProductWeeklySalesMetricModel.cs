/*
 * One week of sales metrics for a product, keyed by the date the week begins. It holds units and
 * dollars sold, out-of-stock days, an eight-week unit average, estimated lost sales, cost, gross
 * profit and min/max stock levels.
 */
using System;

namespace AxisBusinessService.Model.ProductSales
{
    public class ProductWeeklySalesMetricModel
    {
            public DateTime WeekBeginningDate { get; set; }
            public int SalesUnits { get; set; }
            public decimal SalesDollars { get; set; }
            public int DaysOutOfStock { get; set; }
            public decimal Avg8WeeksSalesUnits { get; set; }
            /// <summary>
            /// Lost sales units are decimal, not int like SalesUnits, so they can hold fractional
            /// estimates.
            /// </summary>
            public decimal LostSalesUnits { get; set; }
            public decimal LostSalesDollars { get; set; }
            public decimal CostOfGoodsSold { get; set; }
            public decimal GrossProfitPercentile { get; set; }
            public decimal GrossProfitDollars { get; set; }
            public int MinLevel { get; set; }
            public int MaxLevel { get; set; }
  
    }
}
