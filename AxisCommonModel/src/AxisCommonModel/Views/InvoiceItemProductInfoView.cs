/*
 * A flattened view of one vendor invoice line joined with its product and purchase order data. It
 * covers invoiced, ordered, received and returned quantities, invoice costs, discounts and
 * shipping, and product identifiers. One invoice line can relate to several purchase order
 * details, so lists of detail IDs, order numbers and vendor order numbers sit beside the single
 * PurchaseOrderDetailId and PurchaseOrderNumber.
 */
using System.Collections.Generic;

namespace AxisCommonModel.Views
{
    public class InvoiceItemProductInfoView
    {
        /// <summary>
        /// Starts as null, so QtyReturned reads null rather than zero until a value is assigned.
        /// </summary>
        private int? _qtyReturned = null;

        /// <summary>
        /// The three lists start empty so callers can enumerate them without checking for null.
        /// </summary>
        public InvoiceItemProductInfoView()
        {
            PurchaseOrderDetailIdList = new List<long>();
            PurchaseOrderNumberList = new List<string>();
            VendorOrderNumberList = new List<string>();
        }

        public long VendorInvoiceId { get; set; }
        public long InvoiceItemId { get; set; }
        public IEnumerable<long> PurchaseOrderDetailIdList { get; set; }
        public long PurchaseOrderDetailId { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public int QtyInvoiced { get; set; }
        public decimal? InvoiceDiscountPercent { get; set; }
        public decimal? InvoiceDiscountAmount { get; set; }
        public decimal? InvoiceAdjustedCost { get; set; }
        public decimal? InvoiceCost { get; set; }
        public decimal? ShippingCost { get; set; }
        public string UPC { get; set; }
        public IEnumerable<string> PurchaseOrderNumberList { get; set; }
        public string ItemNumber { get; set; }
        public string ManufacturerReference { get; set; }
        public string VendorPartNumber { get; set; }
        public string Description { get; set; }
        public int QtyOrdered { get; set; }
        /// <summary>
        /// Received and returned quantities are nullable, unlike QtyOrdered and QtyInvoiced, so an
        /// absent count can be told apart from a zero.
        /// </summary>
        public int? QtyReceived { get; set; }
        public int? QtyReturned { get { return _qtyReturned; } set { _qtyReturned = value; } }
        public decimal? LastCost { get; set; }
        public decimal? Price { get; set; }
        public bool Active { get; set; }
        public decimal ExtCost { get; set; }
        public IEnumerable<string> VendorOrderNumberList { get; set; }
    }
}
