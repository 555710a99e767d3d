/*
 * Groups a purchase order number, UPC and product description with one return invoice item.
 */
namespace AxisBusinessService.Model.DataModels
{
    public class CreditMemo
    {
        public string PurchaseOrderNumber { get; set; }

        public string UPC { get; set; }

        public string ProductDescription { get; set; }

        public ReturnInvoiceItemModel ReturnInvoiceItem { get; set; }
    }
}
