/*
 * Carries optional inventory-group filter criteria; any nullable ID or string may be left null
 * when that criterion is unused.
 */
namespace AxisBusinessService.InventoryManagement.Model
{
    public class InventoryGroupFilterModel
    {
        public int? AttributeId { get; set; }
        public int? DescriptorId { get; set; }
        public int? DepartmentId { get; set; }
        public int? ManufacturerId { get; set; }
        public int? ItemId { get; set; }
        public string AttributeName { get; set; }
        public string DescriptorValue { get; set; }
    }
}
