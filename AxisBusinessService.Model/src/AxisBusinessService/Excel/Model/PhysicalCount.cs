/*
 * Holds one physical-count row with sixteen properties in Display Order 0 to 15. Most values are
 * text, but PhysicalQoH is a non-nullable int that defaults to 0 and LastStockQohActual is an int?
 * that stays null unless set.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Excel.Model
{
    public class PhysicalCount
    {
        [Display(Order = 0)]
        public string Counted { get; set; }
        [Display(Order = 1)]
        public string ProductUpc { get; set; }
        [Display(Order = 2)]
        public string ProductDescription { get; set; }
        [Display(Order = 3)]
        public string Department { get; set; }
        [Display(Order = 4)]
        public string Manufacturer { get; set; }
        [Display(Order = 5)]
        public int PhysicalQoH { get; set; }
        /// <summary>
        /// AverageCost, ValueOnHand and the variance columns stay strings while PhysicalQoH is an
        /// int, so arithmetic across them needs parsing first.
        /// </summary>
        [Display(Order = 6)]
        public string AverageCost { get; set; }
        [Display(Order = 7)]
        public string ValueOnHand { get; set; }
        [Display(Order = 8)]
        public string MyCount { get; set; }
        [Display(Order = 9)]
        public string TotalCount { get; set; }
        [Display(Order = 10)]
        public string StockLossGainReason { get; set; }
        [Display(Order = 11)]
        public string QtyVariance { get; set; }
        [Display(Order = 12)]
        public string CostVariance { get; set; }
        [Display(Order = 13)]
        public string LastDateStockTakenOn { get; set; }
        [Display(Order = 14)]
        public int? LastStockQohActual { get; set; }
        [Display(Order = 15)]
        public string LastStockTakingEmployee { get; set; }
    }
}
