/*
 * One sales order line; quantities and price are nullable and may be absent.
 */
namespace UIModels.DataSync
{
    public class SalesOrderDetailMessageRequest
    {
        public string ProductUpc { get; set; }
        public int? QtyOrdered { get; set; }
        public int? QtyShipped { get; set; }
        public decimal? PriceCharged { get; set; }
        public bool Active { get; set; }
    }
}
