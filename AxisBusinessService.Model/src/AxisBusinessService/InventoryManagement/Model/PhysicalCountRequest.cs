/*
 * Carries one product's submitted count keyed by UPC, where MyCount may be null and
 * StockGainReasons is free text.
 */
namespace AxisBusinessService.InventoryManagement.Model
{
    public class PhysicalCountRequest
    {
        public string ProductUPC { get; set; }
        public int? MyCount { get; set; }
        public string StockGainReasons { get; set; }
    }
}
