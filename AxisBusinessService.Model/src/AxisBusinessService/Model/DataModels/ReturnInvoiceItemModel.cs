/*
 * Links a returned item's id to an invoice line, with the quantity returned.
 */
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Model.DataModels
{
    public class ReturnInvoiceItemModel
    {
        public ReturnInvoiceItemModel(long returnItemId)
        {
            ReturnItemId = returnItemId;
        }

        /// <summary>
        /// Chains to the id-only constructor, then sets the invoice line; neither constructor sets
        /// QtyReturned, so it starts at 0.
        /// </summary>
        public ReturnInvoiceItemModel(long returnItemId, InvoiceItemModel invoiceItemModel)
            : this(returnItemId)
        {
            InvoiceItemModel = invoiceItemModel;
        }
          
        public InvoiceItemModel InvoiceItemModel { get; set; }
        public long ReturnItemId { get; set; }
        public int QtyReturned { get; set; }
        
    }
}
