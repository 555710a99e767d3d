using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.Vendor;

namespace AxisBusinessService.Interfaces.VendorServices
{
    /// <summary>
    /// Imports one vendor row: adds the vendor or updates the one with its name.
    /// </summary>
    public interface IAddUpdateVendorService : IBusinessService
    {
        /// <summary>
        /// Adds or updates the vendor with its address, phone and e-mail.
        /// </summary>
        void AddUpdateVendor(VendorImportModel model, bool isBulkOperation);
    }
}
