/*
 * Shared setup fields inherited by the API, email and WCF method requests: interface type, method
 * name and type, and vendor.
 */
namespace AxisBusinessService.Model.Common
{
    public class ElectronicMethodSetupRequest
    {
        public ElectronicMethodSetupRequest() { }

        public int InterfaceType { get; set; }
        public string MethodName { get; set; }
        public int MethodType { get; set; }
        public int VendorId { get; set; }
    }
}
