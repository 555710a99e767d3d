/*
 * One transfer-out line: UPC, ordered and shipped quantities, price and cost.
 */
namespace UIModels.DataSync
{
    public class TransferOutDetailModel
    {
        public string ProductUpc { get; set; }
        public int QtyOrdered { get; set; }
        public int QtyShipped { get; set; }
        public decimal Price { get; set; }
        public decimal Cost { get; set; }
    }
}
