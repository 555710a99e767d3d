/*
 * Describes one item line of a voided transaction for an attribute-driven report grid. Display
 * attributes name the columns, and ColumnGeneration attributes add footer aggregates: the
 * description column counts rows, the UPC column carries the "Totals" label, and SoldPrice is
 * summed.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.Report
{
    public class VoidedTransactionDetailModel
    {
        [Display(Name = "Item Description", Description = "Item Description")]
        [ColumnGeneration(AggregateType = "Count")]
        public string ItemDescription { get; set; }

        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        public string Department { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        [Display(Name = "Item", Description = "Item Attribute Descriptor")]
        public string Item { get; set; }

        [Display(Name = "UPC", Description = "Product UPC")]
        [ColumnGeneration(FooterText = "Totals")]
        public string ProductUpc { get; set; }

        [Display(Name = "Retail Price", Description = "Current Retail Price")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal RetailPrice { get; set; }

        /// <summary>
        /// This is the summed column, not RetailPrice, so the footer total reflects what was
        /// charged rather than the listed price.
        /// </summary>
        [Display(Name = "Sold Price", Description = "Price charged for the item")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal SoldPrice { get; set; }
    }
}
