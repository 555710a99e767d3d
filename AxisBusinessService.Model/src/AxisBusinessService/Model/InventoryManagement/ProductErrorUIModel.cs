/*
 * Plain data that identifies a product by id, UPC and description within a named group.
 */
namespace AxisBusinessService.Model.InventoryManagement
{
    public class ProductErrorUIModel
    {
        public long ProductId { get; set; }
        public string ProductUpc { get; set; }
        public string ProductDescription { get; set; }
        public string GroupName { get; set; }
    }
}
