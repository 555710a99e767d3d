/*
 * Holds one product's stocktaking row within an inventory group, plus a small type that reports a
 * product's total count and whether it was submitted. Stock loss or gain is not stored but
 * computed from the counted total against the physical quantity on hand.
 */
using AxisCommonModel.Attributes;
using Axis.Shared.Common.Helpers;
using System;

namespace AxisBusinessService.InventoryManagement.Model
{
    public class InventoryGroupProductModel
    {
        public Int64 InventoryGroupProductId { get; set; }

        public Int64 ProductID { get; set; }

        public Int64? InventoryGroupProductCurrentMachineId { get; set; }

        public string ProductUPC { get; set; }

        public string ProductDescription { get; set; }

        public int PhysicalQoH { get; set; }

        public decimal ValueOnHand { get; set; }

        public int? MyCount { get; set; }

        public int? TotalCount { get; set; }

        /// <summary>
        /// Null until a total count exists; otherwise it is the count minus on hand, so counting 8
        /// against 10 on hand gives -2, and counting 12 gives +2.
        /// </summary>
        public int? StockLossGain
        {
            get
            {
                if (!TotalCount.HasValue)
                {
                    return null;
                }

                return TotalCount.GetValueOrDefault() - PhysicalQoH;
            }
        }

        public string StockLossGainReason { get; set; }

        public DateTime? LastDateStockTakenOn { get; set; }

        public string LastStockTakingEmployeeNumber { get; set; }

        public int? LastStockQOHActual { get; set; }

        public string ProductDepartment { get; set; }

        public decimal AverageCost { get; set; }

        public decimal LastCost { get; set; }

        public bool IsCase { get; set; }

        public bool IsFirearm { get; set; }
    }

    /// <summary>
    /// Carries only the group product ID, its total count and the submitted flag.
    /// </summary>
    public class InventoryGroupProductTotalCount
    {
        public Int64 InventoryGroupProductID { get; set; }
        public int? TotalCount { get; set; }
        public bool HasBeenSubmitted { get; set; }
    }
}
