using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Creates a vendor purchase order for a special order.
    /// </summary>
    public interface ICreatePurchaseOrderFromSpecialOrderBusinessService
    {
        /// <summary>
        /// Creates a Generic purchase order for the vendor and links the special order's lines to it.
        /// </summary>
        PurchaseOrder CreatePurchaseOrder(SpecialOrder specialOrder, Vendor vendor);
    }
}
