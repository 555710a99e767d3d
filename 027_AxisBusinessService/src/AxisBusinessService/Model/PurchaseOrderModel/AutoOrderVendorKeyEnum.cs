using System.ComponentModel;

namespace AxisBusinessService.Model.PurchaseOrderModel
{
    /// <summary>
    /// Gearfire is the only member and also the zero default.
    /// </summary>
    public enum AutoOrderVendorKeyEnum
    {
        [Description("Gearfire")] Gearfire
    }
}
