using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Submit
{
    /// <summary>
    /// One electronic method of sending a purchase order (exported under the method type's number).
    /// </summary>
    public interface ISubmitPurchaseOrderByMethod
    {
        /// <summary>
        /// Sends the purchase order; throws when it cannot be sent.
        /// </summary>
        void SubmitPurchaseOrder(PurchaseOrder purchaseOrder);
    }
}
