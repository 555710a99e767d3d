using AxisBusinessService.Model.GearfireApi;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Ordering through the Gearfire web API.
    /// </summary>
    public interface IGearfireOrderingBusinessService
    {
        /// <summary>
        /// Places the order and returns the API's answer.
        /// </summary>
        GearfireSubmitOrderParseResponse SubmitOrder(GearfireOrderRequestBody gearfireOrderRequestBody);
    }
}
