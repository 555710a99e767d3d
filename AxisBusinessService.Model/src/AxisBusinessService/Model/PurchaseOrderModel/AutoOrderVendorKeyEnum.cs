using System.ComponentModel;

namespace AxisBusinessService.Model.PurchaseOrderModel
{
    /// <summary>
    /// Gearfire is the zero default; AXIS_TEST is the test vendor the auto order falls back to
    /// when no vendor is stored.
    /// </summary>
    public enum AutoOrderVendorKeyEnum
    {
        [Description("Gearfire")] Gearfire,
        [Description("Axis Test")] AXIS_TEST
    }
}
