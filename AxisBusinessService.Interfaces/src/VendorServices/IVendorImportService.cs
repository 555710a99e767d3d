using AxisBusinessService.Model.Vendor;

namespace AxisBusinessService.Interfaces.VendorServices
{
    /// <summary>
    /// Imports vendors from a vendor file.
    /// </summary>
    public interface IVendorImportService
    {
        void ImportVendors(VendorImportRequest request);
    }
}
