/*
 * Holds one week's sales, stock-out, lost-sales, profit and min/max level figures as plain
 * auto-properties on a BaseUIModel<long>, computing nothing itself.
 */
using TALLARIO.DataLayer.UIModel;
using System;

namespace UIModels.InventoryManagement
{
    public class WeeklySalesUIModel : BaseUIModel<long>
    {
        public System.DateTime WeekBeginningDate { get; set; }
        public int SalesUnits { get; set; }
        public decimal SalesDollars { get; set; }
        public int DaysOutOfStock { get; set; }
        public decimal Avg8WeeksSalesUnits { get; set; }
        public decimal LostSalesUnits { get; set; }
        public decimal LostSalesDollars { get; set; }
        public decimal CostOfGoodsSold { get; set; }
        /// <summary>
        /// A decimal set directly; nothing here derives it from the dollar or cost fields.
        /// </summary>
        public decimal GrossProfitPercentile { get; set; }
        public decimal GrossProfitDollars { get; set; }
        public int MinLevel { get; set; }
        public int MaxLevel { get; set; }
    }
}
