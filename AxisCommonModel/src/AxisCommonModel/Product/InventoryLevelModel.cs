/*
 * Extends the product model with inventory planning data: current and suggested min/max levels,
 * lead time, stock-out days and an alert kind. It also holds sales and quantity totals for
 * month-to-date, year-to-date, PY and TTM periods.
 */
using System;
using Axis.Enterprise.Models.Enums;
using AxisCommonModel.Enums;

namespace AxisCommonModel.Product
{
    public class InventoryLevelModel : ProductModel
    {
        public int? LeadTime { get; set; }

        public int CurrentMin { get; set; }

        public int CurrentMax { get; set; }

        public int? SuggestedMin { get; set; }

        public int? SuggestedMax { get; set; }

        public string AutoOrder { get; set; }

        public DateTime? LastSuggestedUpdateDateTime { get; set; }

        public DateTime? InceptionToDate { get; set; }

        public int AdjustedMinMax
        {
            // This property is write-only and takes an integer. The number is turned into text and
            // parsed case-insensitively, so 2 yields the member whose value is 2. Enum.Parse
            // accepts numeric text even with no matching member, storing the raw number.
            set { MinMaxAdjustedType = (MinMaxAdjustedType)Enum.Parse(typeof(MinMaxAdjustedType), value.ToString(), true); }
        }

        public MinMaxAdjustedType MinMaxAdjustedType { get; set; }

        public int? TotalDaysOutOfStock { get; set; }

        public InventoryLevelAlertType Alert { get; set; }

        public decimal MTDSales { get; set; }
        public int MTDQtySold { get; set; }

        public decimal YTDSales { get; set; }
        public int YTDQtySold { get; set; }

        public decimal PYSales { get; set; }
        public int PYQtySold { get; set; }

        public decimal TTMSales { get; set; }
        public int TTMQtySold { get; set; }
    }
}
