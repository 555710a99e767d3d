using AxisBusinessService.Model.GearfireApi;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Submit
{
    /// <summary>
    /// Sends a purchase order through the Gearfire web API.
    /// </summary>
    public interface ISubmitPurchaseOrderViaGearfire
    {
        GearfireSubmitOrderParseResponse SubmitPurchaseOrder(PurchaseOrder purchaseOrder);
    }
}
