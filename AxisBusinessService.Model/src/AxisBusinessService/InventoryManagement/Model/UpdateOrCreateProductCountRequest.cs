/*
 * Pairs an inventory group product ID with a non-nullable count that defaults to 0.
 */
namespace AxisBusinessService.InventoryManagement.Model
{
    public class UpdateOrCreateProductCountRequest
    {
        public long InventoryGroupProductID { get; set; }
        public int Count { get; set; }
    }
}
