/*
 * Copies a product's weekly sales metrics into the UI model one field at a time: units, dollars,
 * cost of goods sold, gross profit, lost sales, out-of-stock days, min and max levels, and the
 * week's start date.
 */
using AxisBusinessService.Model.ProductSales;
using UIModels.InventoryManagement;

namespace UITranslators.ProductInventory
{
    public static class ProductWeeklySalesTranslator
    {
        public static WeeklySalesUIModel ToUIModel(this ProductWeeklySalesMetricModel model)
        {
            // Unlike the guarded translators, there is no null check, so a null model throws
            // NullReferenceException on the first property read.
            return new WeeklySalesUIModel
            {
                Avg8WeeksSalesUnits = model.Avg8WeeksSalesUnits,
                LostSalesDollars = model.LostSalesDollars,
                LostSalesUnits = model.LostSalesUnits,
                DaysOutOfStock = model.DaysOutOfStock,
                WeekBeginningDate = model.WeekBeginningDate,
                CostOfGoodsSold = model.CostOfGoodsSold,
                SalesDollars = model.SalesDollars,
                SalesUnits = model.SalesUnits,
                GrossProfitDollars = model.GrossProfitDollars,
                GrossProfitPercentile = model.GrossProfitPercentile,
                MinLevel = model.MinLevel,
                MaxLevel = model.MaxLevel,

            };
        }
    }
}
