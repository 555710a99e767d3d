/*
 * Shapes one sold firearm as a report row. Display attributes set captions and formats.
 * ColumnGeneration attributes mark NewUsed for a count, mark Cost, Price and GrossProfit for sums,
 * and give GaugeCaliber a "Totals" footer label. Gross profit figures are computed on read from
 * SoldPrice and Cost through FieldCalculations, and SoldPrice and TransactionNumber stay out of
 * generated columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Model.Firearms
{
    public class FirearmSalesReportUIModel
    {
        [Display(Name = "Date Sold", Description = "Date Sold to Customer")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? DateSold { get; set; }

        [Display(Name = "New/Used", Description = "New or Used Firearm")]
        [ColumnGeneration(AggregateType = "Count")]
        public string NewUsed { get; set; }
        
        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        public string DepartmentAttribute { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        [Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
        public string ManufacturerNo { get; set; }

        [Display(Name = "Item", Description = "Item Attribute Descriptor")]
        public string ItemAttribute { get; set; }

        [Display(Name = "Item #", Description = "Item Number")]
        public string ItemNumber { get; set; }

        [Display(Name = "UPC", Description = "Product UPC")]
        public string Upc { get; set; }
         
        [Display(Name = "Model", Description = "Firearm Model")]
        public string Model { get; set; }
         
        [Display(Name = "Serial #", Description = "Serial Number of Product")]
        public string SerialNumber { get; set; }

        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm")]
        [ColumnGeneration(FooterText = "Totals")]
        public string GaugeCaliber { get; set; } 

        /// <summary>
        /// Nullable, so a row can show an empty Log # cell.
        /// </summary>
        [Display(Name = "Log #", Description = "Log Number")]
        public long? InvNbr { get; set; } //Yes Reference to Log # is Inv #

        [Display(Name = "Cost", Description = "Cost of the Firearm")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Cost { get; set; }

        /// <summary>
        /// Price is displayed and summed but takes no part in the gross profit properties, which
        /// use SoldPrice.
        /// </summary>
        [Display(Name = "Retail Price", Description = "Retail Price")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Price { get; set; }

        /// <summary>
        /// A null SoldPrice is passed as 0, so the percentage is computed as if the item sold for
        /// nothing; Cost is passed as it stands.
        /// </summary>
        [Display(Name = "GP %", Description = "GP %")]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal? GrossProfitPercent => FieldCalculations.GrossProfitPercent(SoldPrice ?? 0, Cost);

        /// <summary>
        /// Uses the same null-to-0 rule for SoldPrice. The Sum aggregate totals this derived value,
        /// which is recalculated on each read.
        /// </summary>
        [Display(Name = "GP $", Description = "GP $ = Sold Price minus COGS")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? GrossProfit => FieldCalculations.GrossProfitDollars(SoldPrice ?? 0, Cost);

        /// <summary>
        /// Hidden from generated columns but feeds both gross profit properties.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public decimal? SoldPrice { get; set; }

        [Display(AutoGenerateField = false)]
        public long TransactionNumber { get; set; }
    }
}
