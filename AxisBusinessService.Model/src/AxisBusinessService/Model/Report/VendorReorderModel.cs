/*
 * Represents one product row in a vendor reorder grid. Display Order sets the column sequence, and
 * ColumnGeneration supplies widths, aggregates and the "Totals" footer text. Stored quantities
 * feed two computed, read-only columns: ReorderQty fills stock up to MaxLevel, and ExtendCost
 * prices that quantity at LastCost. Some fields are hidden from generation, such as QtyOnOrder and
 * AverageCost, yet QtyOnOrder still takes part in the reorder arithmetic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using AxisConstantLibrary;

namespace AxisBusinessService.Model.Report
{
    public class VendorReorderModel
    {
        [Display(Name = "UPC", Description = "Product UPC", Order = 1)]
        [ColumnGeneration(Width=110, AggregateType="Count")]
        public string ProductUPC { get; set; }

        [Display(Name = "Reorder Qty", Description = "Quantity to be Reordered", Order = 2)]
        [ColumnGeneration(Width=90, AggregateType="Sum")]
        public int ReorderQty
        {
            // Available stock is physical on-hand minus committed plus on-order, and the result is
            // MaxLevel minus that. Example: Max 20, QoH 8, committed 3 and on order 5 gives 20 −
            // 10 = 10. There is no clamp, so overstock gives a negative value; for example, Max 10
            // with QoH 15 gives −5. MinLevel plays no part in this calculation.
            get { return MaxLevel - (PhysicalQoH - QtyCommitted + QtyOnOrder); }
        }

        [Display(Name = "Item Description", Description = "Item Description", Order = 3)]
        [ColumnGeneration(Width = 280, FooterText="Totals")]        
        public string ProductDescription { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor", Order = 4)]
        [ColumnGeneration(Width = 190)]        
        public string ManufacturerNumber { get; set; }

        [Display(Name = "MFG #", Description = "Manufacturer Reference Number", Order = 5)]
        [ColumnGeneration(Width = 150)]
        public string ManufacturerReference { get; set; }

        [Display(Name = "Department", Description = "Department Attribute Descriptor", Order = 6)]
        [ColumnGeneration(Width = 110)]
        public string Department { get; set; }

        [Display(Name = "Vendor", Description = "Vendor Name", Order = 7)]
        [ColumnGeneration(Width = 190)]        
        public string VendorName { get; set; }

        [Display(Name = "Vendor Part #", Description = "Vendor Part Number", Order = 8)]
        [ColumnGeneration(Width = 150)]        
        public string VendorPartNumber { get; set; }

        [Display(Name = "QoH", Description = "Quantity on Hand", Order = 9)]
        [ColumnGeneration(Width = 90)]        
        public int PhysicalQoH { get; set; }

        /// <summary>
        /// The only property here whose ColumnGeneration gives Column and Row values rather than a
        /// Width.
        /// </summary>
        [Display(Name = "Committed", Description = "Committed", Order = 10)]
        [ColumnGeneration(AggregateType="Sum", Column=8, Row=0) ]
        public int QtyCommitted { get; set; }

        /// <summary>
        /// Displayed only; nothing in this class reads it.
        /// </summary>
        [Display(Name = "Min Qty", Description = "Current Min Quantity", Order = 11)]
        [ColumnGeneration(Width = 90)]        
        public int MinLevel { get; set; }

        [Display(Name = "Max Qty", Description = "Current Max Quantity", Order = 12)]
        [ColumnGeneration(Width = 90)]        
        public int MaxLevel { get; set; }

        private string _autoOrder;        
        [Display(Name = "Auto Order", Description = "Auto Order", Order = 13)]
        public string AutoOrder
        {
            get
            {
                // The setter stores the raw value, and every read passes it through
                // StringReplacers.ReplaceAutoOrderUI rather than returning it directly. This
                // column has no ColumnGeneration attribute.
                return StringReplacers.ReplaceAutoOrderUI(_autoOrder);
            }
            set
            {
                _autoOrder = value;
            }
        }

        [Display(AutoGenerateField = false)]
        public decimal AverageCost { get; set; }

        [Display(Name = "Retail Price", Description = "Current Retail Price", Order = 14)]
        [ColumnGeneration(Width = 100)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal? RetailPrice { get; set; }
        
        [Display(Name = "Last Cost", Description = "Current Last Cost", Order = 15)]
        [ColumnGeneration(Width = 100)]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal? LastCost { get; set; }

        /// <summary>
        /// Hidden from the grid, but it feeds ReorderQty, so it must be filled for that column to
        /// be right.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int QtyOnOrder { get; set; }

        [Display(Name = "Ext Last Cost", Description = "Extended Last Cost", Order = 16)]
        [ColumnGeneration(Width = 100, AggregateType = "Sum")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal? ExtendCost
        {
            // Uses lifted decimal multiplication: the result is null when LastCost is null,
            // otherwise LastCost times ReorderQty; for example, 4.25 × 10 = 42.50. A negative
            // ReorderQty makes the result negative and lowers the Sum.
            get { return LastCost * ReorderQty; }
        }

        [Display(AutoGenerateField = false)]
        public DateTime? LastSoldDateTime { get; set; }

        [Display(Name = "Last Sold Date", Description = "Date Item was Last Sold", Order = 17)]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string LastSoldDateString
        {
            // Returns a short date in the current culture, or an empty string when
            // LastSoldDateTime is null.
            get { return LastSoldDateTime?.ToShortDateString() ?? String.Empty; }
        }
    }
}
