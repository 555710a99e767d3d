using AxisBusinessService.Model.PurchaseOrderModel;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Submit
{
    /// <summary>
    /// The vendor the auto-order process orders from (a key/value setting).
    /// </summary>
    public interface IAutoOrderVendorBusinessService
    {
        /// <summary>
        /// The auto-order vendor; the default is stored when none is set.
        /// </summary>
        AutoOrderVendorKeyEnum GetAutoOrderVendor();

        /// <summary>
        /// AXIS-7024 (Set AutoOrder Vendor)
        /// Sets the current auto order vendor in key value
        /// </summary>
        void SetAutoOrderVendor(AutoOrderVendorKeyEnum vendorKey);
    }
}
