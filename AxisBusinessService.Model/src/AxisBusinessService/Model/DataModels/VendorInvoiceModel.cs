/*
 * Holds a vendor invoice with its amounts, dates, terms, status and accounting flags, and can nest
 * other invoices through Children. The constructor creates empty Children and InvoicedItems lists.
 * ParentVendorInvoiceID holds the link upward by id.
 */
using AxisConstantLibrary;
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Model.DataModels
{
    public class VendorInvoiceModel : BaseModel
    {
        private long _vendorId;

        public VendorInvoiceModel()
        {
            Children = new List<VendorInvoiceModel>();
            InvoicedItems = new List<InvoiceItemModel>();
        }
        /// <summary>
        /// The explicit backing field adds no logic; reads and writes pass straight through.
        /// </summary>
        public long VendorId
        {
            get { return _vendorId; }
            set
            {
                _vendorId = value;
            }
        }
        public string VendorName { get; set; }
        public string InvoiceReferenceNumber { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public decimal? InvoiceAmount { get; set; }
        public DateTime? InvoiceDueDate { get; set; }
        public string InvoiceTerms { get; set; }
        public string InvoiceMemo { get; set; }
        public decimal? InvoiceShippingAmount { get; set; }
        public decimal? InvoiceUnappliedDiscountAmount { get; set; }
        public int? StandardTermId { get; set; }
        /// <summary>
        /// InvoiceStatus is a raw byte, and this class gives no mapping for its values.
        /// </summary>
        public byte InvoiceStatus { get; set; }
        public bool IsCreditMemo { get; set; }
        public string PurchaseOrderDescription { get; set; }
        public string VenorOrderDescription { get; set; }
        public DateTime? LastReceivedDate { get; set; }
        /// <summary>
        /// IsAccountingPosted is a nullable bool, so it can be true, false or unset.
        /// </summary>
        public bool? IsAccountingPosted { get; set; }
        public InvoiceType InvoiceType { get; set; }
        public long? ParentVendorInvoiceID { get; set; }
        public IList<VendorInvoiceModel> Children { get; set; }
        public IList<InvoiceItemModel> InvoicedItems { get; set; }
    }
}
