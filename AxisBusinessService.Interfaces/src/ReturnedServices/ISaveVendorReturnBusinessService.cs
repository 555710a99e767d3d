using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.ReturnedServices
{
    /// <summary>
    /// Saves vendor returns with their lines and return orders.
    /// </summary>
    public interface ISaveVendorReturnBusinessService
    {
        void SaveVendorReturn(VendorReturnModel vendorReturnModel);
    }
}
