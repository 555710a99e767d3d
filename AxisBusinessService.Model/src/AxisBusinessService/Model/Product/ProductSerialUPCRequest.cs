/*
 * Identifies one product for a serial or UPC request, saying whether it is a serialized
 * non-firearm. IsBulkOperation starts as false.
 */
namespace AxisBusinessService.Model.Product
{
    public class ProductSerialUPCRequest
    {
        public ProductSerialUPCRequest()
        {
            IsBulkOperation = false;
        }

        public long ProductId { get; set; }

        public bool IsSerializedNonFireArm { get; set; }

        public bool IsBulkOperation { get; set; }
    }
}
