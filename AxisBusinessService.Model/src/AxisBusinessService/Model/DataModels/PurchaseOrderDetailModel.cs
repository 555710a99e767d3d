/*
 * Holds one purchase order line: the ordered product and its quantities as the line moves through
 * ordering, acknowledgment, receiving, invoicing and return. It also holds the receipts and the
 * invoice line tied to it.
 */
namespace AxisBusinessService.Model.DataModels
{
    using System.Collections.Generic;
    using Enums;
    using AxisCommonModel.Product;

    /// <summary>
    /// Purchase Order Detail Model concrete class
    /// </summary>
    public class PurchaseOrderDetailModel : BaseModel
    {
        public PurchaseOrderDetailModel()
        {
            // Starts the receipt list empty so receipts can be added directly; the invoice line,
            // product and case quantity start null.
            this.ReceivedItems = new List<ReceivedItemModel>();
        }

        public long PurchaseOrderId { get; set; }

        public long ProductId { get; set; }

        public string UPC { get; set; }

        public ProductModel Product { get; set; }

        public CaseQuantityModel CaseQuantity { get; set; }

        public int QtyOrdered { get; set; }

        public virtual int? QtyReceived { get; set; }

        public decimal? EstimatedCost { get; set; }

        public decimal? EstimatedAdjustedCost { get; set; }

        public decimal? EstimatedDiscountPercent { get; set; }

        public decimal? EstimatedDiscountAmount { get; set; }

        public Axis.Shared.Common.Enums.PurchaseOrderType PurchaseOrderDetailType { get; set; }

        public bool? IsDeemedFullyReceived { get; set; }

        /// <summary>
        /// Nullable, unlike QtyOrdered and QtyReturned, so null can be told apart from zero.
        /// </summary>
        public int? QtyInvoiced { get; set; }

        public int? QtyEstimatedLiabilityEntryCreatedFor { get; set; }

        public int? QtyEstimatedLiabilityEntryReversedFor { get; set; }

        public long? ProductPurchaseId { get; set; }

        public int? QtyAcknowledged { get; set; }

        public int? QtyASN { get; set; }

        public int QtyReturned { get; set; }

        public List<ReceivedItemModel> ReceivedItems { get; set; }

        public InvoiceItemModel InvoicedItem { get; set; }

        public bool HasCustomer { get; set; }

        /// <summary>
        /// A stored value, not derived from the estimated cost and discount fields here, so it
        /// changes only when set.
        /// </summary>
        public decimal ExtEstimatedCost { get; set; }

        public long VendorId { get; set; }
    }
}
