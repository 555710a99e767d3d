using AxisBusinessService.Model.ReceivingModels;

namespace AxisBusinessService.Interfaces.ReceivingServices
{
    /// <summary>
    /// Saves a receiving: invoice, received items, prices and back orders.
    /// </summary>
    public interface ISubmitReceivingBusinessService
    {
        void SubmitReceivingDetails(SaveReceivingByPurchaseOrderRequest submitRequest);
    }
}
