/*
 * One row in a product's receiving history. It holds when stock arrived, the purchase order and
 * vendor, the ordered and received quantities, costs, and the employee. A single timestamp feeds
 * both the date column and the time column.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Product
{
    public class ProductHistoryReceivingHistoryModel
    {
        [Display(AutoGenerateField = false)]
        public DateTime ReceivedDate { get; set; }

        /// <summary>
        /// ReceivedDateString and ReceivedTime are derived from ReceivedDate in short culture
        /// formats and have no setters, so only ReceivedDate has to be filled. The date column is
        /// marked for a Count and the time column carries the Totals footer text.
        /// </summary>
        [Display(Name = "Date Received", Description = "Date Received")]
        [ColumnGeneration(AggregateType = "Count")]
        public string ReceivedDateString => ReceivedDate.ToShortDateString();

        [Display(Name = "Time Received", Description = "Time Received")]
        [ColumnGeneration(FooterText = "Totals")]
        public string ReceivedTime => ReceivedDate.ToShortTimeString();

        [Display(Name = "PO #", Description = "Purchase Order Number")]
        public string PONumber { get; set; }

        [Display(Name = "Vendor", Description = "Vendor Name")]
        public string Vendor { get; set; }

        [Display(Name = "Qty Ordered", Description = "Quantity Ordered")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtyOrdered { get; set; }

        [Display(Name = "Qty Received", Description = "Quantity Received")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtyReceived { get; set; }

        /// <summary>
        /// UnitCost and ExtUnitCost are stored independently, and nothing here computes one from
        /// the other. Both display as currency, and only ExtUnitCost is marked for a Sum.
        /// </summary>
        [Display(Name = "Unit Cost", Description = "Unit Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal UnitCost { get; set; }

        [Display(Name = "Ext Unit Cost", Description = "Extended Unit Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal ExtUnitCost { get; set; }

        [Display(Name = "Employee", Description = "Employee Who Completed the Transaction")]
        public string Employee { get; set; }
    }
}
