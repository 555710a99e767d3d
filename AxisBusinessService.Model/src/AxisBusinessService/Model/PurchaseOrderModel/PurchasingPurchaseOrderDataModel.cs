/*
 * Flat product row for purchasing screens: identity, UPC, description, quantities on hand and on
 * order, costs, price, units sold and classification text.
 */
namespace AxisBusinessService.Model.PurchaseOrderModel
{
    public class PurchasingPurchaseOrderDataModel
    {
        public decimal AverageCost { get; set; }

        public long ProductID { get; set; }

        public string ProductUPC { get; set; }

        public string ShortDescription { get; set; }

        public int QuantityOnHand { get; set; }

        public decimal Price { get; set; }

        public int QuantityOnOrder { get; set; }

        public decimal LastCost { get; set; }

        public int NumberSold { get; set; }

        public string Manufacturer { get; set; }

        /// <summary>
        /// Plain text here, not the AutoOrderVendorKeyEnum that AutoOrderVendor uses.
        /// </summary>
        public string AutoOrder { get; set; }

        public string Department { get; set; }

        public string ItemCategory { get; set; }

        public string LastPurchasedFrom { get; set; }
    }
}
