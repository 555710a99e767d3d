/*
 * Holds one store's stock figures for a product: quantities and levels as ints that default to 0,
 * the price as a decimal, and AutoOrder as text rather than a bool.
 */
namespace AxisBusinessService.InventoryManagement.Model
{
    public class StoreInventoryInformation
    {
        public int StoreId { get; set; }
        public string StoreKey { get; set; }
        public string StoreName { get; set; }
        public int QoH { get; set; }
        public int QtyOnOrdered { get; set; }
        public int QtyCommitted { get; set; }
        public decimal RetailPrice { get; set; }
        public int MinLevel { get; set; }
        public int MaxLevel { get; set; }
        public string AutoOrder { get; set; }
    }
}
