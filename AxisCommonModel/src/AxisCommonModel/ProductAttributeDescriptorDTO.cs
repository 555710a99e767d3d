/*
 * Pairs a product ID with its manufacturer name and item class.
 */
namespace AxisCommonModel
{
    public class ProductAttributeDescriptorDTO
    {
        public long ProductID { get; set; }
        public string ManufacturerName { get; set; }
        public string ItemClass { get; set; }
    }
}
