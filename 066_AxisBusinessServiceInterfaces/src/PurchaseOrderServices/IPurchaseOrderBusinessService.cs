using System.Collections.Generic;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Purchase orders.
    /// </summary>
    public interface IPurchaseOrderBusinessService
    {
        /// <summary>
        /// The purchase order numbers already used for a vendor, besides those of the given orders.
        /// </summary>
        IEnumerable<string> PoNumbersForVendorWithList(int vendorId, List<long> currentPurchaseOrderIds);
    }
}
