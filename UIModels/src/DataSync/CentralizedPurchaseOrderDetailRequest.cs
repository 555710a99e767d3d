/*
 * One purchase-order line: product UPC, quantity ordered and unit cost.
 */
namespace UIModels.DataSync
{
    public class CentralizedPurchaseOrderDetailRequest
    {
        public string ProductUpc { get; set; }
        public int QtyOrdered { get; set; }
        public decimal Cost { get; set; }
    }
}
