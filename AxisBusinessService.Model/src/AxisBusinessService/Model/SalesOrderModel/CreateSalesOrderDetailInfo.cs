/*
 * Describes one line to add to a sales order, identified by nullable ProductID or by ProductUPC,
 * with quantities, prices, cost and discount reason.
 */
namespace AxisBusinessService.Model.SalesOrderModel
{
    public class CreateSalesOrderDetailInfo
    {
        public long? ProductID { get; set; }
        public int QtyOrdered { get; set; }
        public int QtyShipped { get; set; }
        public decimal RegularPrice { get; set; }
        public decimal PriceCharged { get; set; }
        public decimal COGSAmount { get; set; }
        public string DiscountReason { get; set; }
        public string ProductUPC { get; set; }
    }
}
