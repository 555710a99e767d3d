using System;

namespace UIModels.Receiving
{
    /// <summary>
    /// The vendor invoice entered while receiving a purchase order: its number, amounts and due date.
    /// </summary>
    public class PurchaseOrderInvoice
    {
        public long Id { get; set; }
        public string InvoiceReferenceNumber { get; set; }
        public decimal? InvoiceAmount { get; set; }
        public decimal? InvoiceShippingAmount { get; set; }
        public decimal? InvoiceUnappliedDiscountAmount { get; set; }
        public DateTime? InvoiceDueDate { get; set; }
    }
}
