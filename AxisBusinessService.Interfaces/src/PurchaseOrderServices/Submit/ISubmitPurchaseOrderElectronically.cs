namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Submit
{
    /// <summary>
    /// Sends a purchase order to its vendor by the vendor's electronic method.
    /// </summary>
    public interface ISubmitPurchaseOrderElectronically
    {
        /// <summary>
        /// Submits the purchase order and marks it as sent.
        /// </summary>
        void SubmitPurchaseOrder(long purchaseOrderId);
    }
}
