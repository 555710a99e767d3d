/*
 * Bindable grid row for one product in an inventory count. The count fields (IsCounted, MyCount,
 * TotalCount, StockLossGainReason) raise change notifications through Prism's SetProperty so a
 * bound grid sees edits. QtyVariance and CostVariance are computed on each read from TotalCount,
 * PhysicalQoH and AverageCost and are never stored. Id fields are hidden from generated columns.
 * ColumnGeneration attributes request Count or Sum footer aggregates and a "Totals" footer label.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using Prism.Mvvm;

namespace AxisBusinessService.Model.InventoryManagement
{
    public class InventoryCountModel : BindableBase
    {
        [Display(AutoGenerateField = false)]
        public long InventoryGroupProductId { get; set; }

        [Display(AutoGenerateField = false)]
        public long ProductId { get; set; }

        [Display(AutoGenerateField = false)]
        public long? InventoryGroupProductCurrentMachineId { get; set; }

        [Display(AutoGenerateField = false)]
        public string GroupName { get; set; }

        private bool _isCounted;
        [Display(Name = "Counted", Description = "Counted")]
        public bool IsCounted { get { return _isCounted; } set { SetProperty(ref _isCounted, value); } }

        /// <summary>
        /// The Count aggregate on UPC gives the footer the number of rows in the count.
        /// </summary>
        [Display(Name = "UPC", Description = "Product UPC")]
        [ColumnGeneration(AggregateType = "Count")]
        public string ProductUpc { get; set; }

        [Display(Name = "Item Description", Description = "Item Description")]
        public string ProductDescription { get; set; }

        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        public string Department { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        [ColumnGeneration(FooterText = "Totals")]
        public string Manufacturer { get; set; }

        [Display(Name = "QoH", Description = "Quantity on Hand")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int PhysicalQoH { get; set; }

        [Display(Name = "Avg Cost", Description = "Current Average Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal AverageCost { get; set; }

        [Display(Name = "VoH", Description = "VoH")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal ValueOnHand { get; set; }

        private int? _myCount;
        /// <summary>
        /// ReadOnly(false) marks MyCount as editable in the grid. Its null value means no count has
        /// been entered yet.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Count", Description = "Count Quantity")]
        public int? MyCount { get { return _myCount; } set { SetProperty(ref _myCount, value); } }

        private int? _totalCount;
        [Display(Name = "Total Count", Description = "Total Count Quantity")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int? TotalCount { get { return _totalCount; } set { SetProperty(ref _totalCount, value); } }

        private string _stockLossGainReason;
        [ReadOnly(false)]
        [Display(Name = "Loss/Gain Reason")]
        public string StockLossGainReason { get { return _stockLossGainReason; } set { SetProperty(ref _stockLossGainReason, value); } }

        /// <summary>
        /// A null TotalCount means the product has no count yet, so the variance is null rather
        /// than -QoH. Example: TotalCount 8 and PhysicalQoH 10 give -2.
        /// </summary>
        [Display(Name = "Qty Variance", Description = "Variance between QoH and Count")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int? QtyVariance
        {
            get
            {
                // A nullable int minus an int stays nullable, so the expression returns null when
                // TotalCount is null.
                return TotalCount == null ? null : TotalCount - PhysicalQoH;
            }
        }

        [Display(Name = "Cost Variance", Description = "Cost Variance")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? CostVariance
        {
            get
            {
                if (TotalCount == null) return null;
                // The cast to decimal? lifts the int difference so it can multiply AverageCost.
                // Example: (8 - 10) * 3.50 = -7.00.
                var qtyVariance = TotalCount == null ? (decimal?)null : TotalCount - PhysicalQoH;
                return qtyVariance * AverageCost;
            }
        }

        [Display(Name = "Date Counted", Description = "Date of Product Stock Adjustment")]
        public DateTime? LastDateStockTakenOn { get; set; }

        [Display(Name = "Last Count", Description = "Last Count Quantity")]
        public int? LastStockQohActual { get; set; }

        [Display(Name = "Employee", Description = "Employee Who Completed the Stock Adjustment")]
        public string LastStockTakingEmployee { get; set; }
    }
}
