using System.Collections.Generic;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// The products a vendor supplies, for ordering.
    /// </summary>
    public interface IPurchaseOrderByVendorBusinessService
    {
        IEnumerable<ProductVendor> GetProductVendors(Vendor vendor, bool showAll);
    }
}
