/*
 * Pairs an inventory group and product with a stock adjustment ID and a cost difference.
 */
using System;

namespace AxisBusinessService.InventoryManagement.Model
{
    public class InventoryGroupProductDataModel
    {
        public int InventoryGroupID { get; set; }
        public Int64 ProductID { get; set; }
        public int ProductStockAdjustmentID { get; set; }
        public decimal CostDifference { get; set; }
    }
}
