using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Links a special order's lines to a purchase order.
    /// </summary>
    public interface ILinkPurchaseOrderSpecialOrderBusinessService
    {
        /// <summary>
        /// Adds one unit per special order line to the purchase order and marks its number as a
        /// special order's.
        /// </summary>
        void LinkPurchaseOrderSpecialOrder(PurchaseOrder purchaseOrder, SpecialOrder specialOrder);
    }
}
