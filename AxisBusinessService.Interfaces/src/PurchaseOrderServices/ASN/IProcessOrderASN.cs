using AxisCommonModel;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices.ASN
{
    /// <summary>
    /// Applies a vendor's advance shipping notice to its purchase order.
    /// </summary>
    public interface IProcessOrderASN
    {
        /// <summary>
        /// Replaces the acknowledged order with an order built from the notice.
        /// </summary>
        void ProcessASN(OrderASN asn, Vendor vendor);
    }
}
