using AldaRio.Interfaces;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Submit
{
    /// <summary>
    /// Sends a purchase order through the vendor's ordering web service.
    /// </summary>
    public interface ISubmitPurchaseOrderViaZenlaNex
    {
        /// <summary>
        /// Sends the purchase order; the response's error message is empty on success.
        /// </summary>
        IPOSubmitResponse SubmitPurchaseOrder(PurchaseOrder purchaseOrder);
    }
}
