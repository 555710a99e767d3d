/*
 * Line item of a centralized purchase order, inheriting id, company, store and active flag from
 * BaseModel; it holds quantities, prices, tax, product and firearm references and quote and
 * transfer-out flags, with no logic of its own.
 */
using AxisCommonModel.Product;

namespace AxisBusinessService.Model.DataModels
{
    public class CentralizedPurchaseOrderDetailModel :BaseModel
    {
        public long SalesOrderID { get; set; }
        /// <summary>
        /// Nullable, so a line may carry no product id.
        /// </summary>
        public long? ProductID { get; set; }
        public int QtyOrdered { get; set; }
        public int QtyShipped { get; set; }
        public decimal RegularPrice { get; set; }
        public decimal PriceCharged { get; set; }
        public decimal COGSAmount { get; set; }
        public string DiscountReason { get; set; }
        public decimal TaxAmount { get; set; }
        public ProductModel Product { get; set; }
        public string Manufacturer { get; set; }
        public string Department { get; set; }
        public string Item { get; set; }
        public FirearmInventoryModel FirearmInventory { get; set; }
        public bool IsQuote { get; set; }
        
        public bool IsTransferOut { get; set; }

    }
}
