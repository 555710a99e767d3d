using AxisCommonModel;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Submit
{
    /// <summary>
    /// Sends a purchase order by e-mail.
    /// </summary>
    public interface ISubmitPurchaseOrderByEmailMethod
    {
        void SubmitPurchaseOrder(PurchaseOrder purchaseOrder, EmailInformation emailInfo);
    }
}
