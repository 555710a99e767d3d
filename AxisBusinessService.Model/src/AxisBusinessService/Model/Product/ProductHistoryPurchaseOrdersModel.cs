/*
 * Holds one purchase order row for a product history grid. Only the DateTime and numeric
 * properties are stored. The date and time strings and the extended cost are computed on each
 * read. Display and DisplayFormat attributes set headers and currency formatting. ColumnGeneration
 * attributes mark the Count, Sum and Totals footer columns.
 */
using System;
using AxisCommonModel.Attributes;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Product
{
    public class ProductHistoryPurchaseOrdersModel
    {
        #region Properties

        /// <summary>
        /// Hidden source for both OrderDate and OrderTime.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime PurchaseOrderDate { get; set; }
        [Display(Name = "Order Date", Description = "Purchase Order Date")]
        [ColumnGeneration(AggregateType = "Count")]
        public string OrderDate => PurchaseOrderDate.ToShortDateString();

        /// <summary>
        /// Hidden source for ShipDate only. If it is never set, ShipDate shows the short date of
        /// DateTime.MinValue.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime ShipDateTime { get; set; }
        /// <summary>
        /// Takes its time part from PurchaseOrderDate, not from ShipDateTime.
        /// </summary>
        [Display(Name = "Order Time", Description = "Purchase Order Date")]
        [ColumnGeneration(FooterText = "Totals")]
        public string OrderTime => PurchaseOrderDate.ToShortTimeString();

        [Display(Name = "PO #", Description = "Purchase Order Number")]
        public string OrderNumber { get; set; }

        [Display(Name = "Vendor", Description = "Vendor Name")]
        public string Vendor { get; set; }

        [Display(Name = "Qty Ordered", Description = "Quantity Ordered")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtyOrdered { get; set; }

        [Display(Name = "Pending Qty Received", Description = "Pending Quantity Received")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int? QtyReceived { get; set; }

        [Display(Name = "Unit Cost", Description = "Unit Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal? UnitCost { get; set; }

        /// <summary>
        /// Uses lifted nullable multiplication, so the result is null when either factor is null.
        /// For example, 12.50 times 4 gives 50.00. The column is summed in the footer.
        /// </summary>
        [Display(Name = "Ext Unit Cost", Description = "Extended Unit Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? ExtUnitCost => UnitCost * QtyReceived;

        [Display(Name = "Pending Retail Price", Description = "Pending Retail Price")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal? RetailPrice { get; set; }

        [Display(Name = "Ship Date", Description = "Date the Shipment Is Schedulded to Ship")]
        public string ShipDate => ShipDateTime.ToShortDateString();

        [Display(Name = "Employee", Description = "Employee Who Completed the Transaction")]
        public string Employee { get; set; }

        #endregion
    }
}
