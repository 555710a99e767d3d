namespace UIRequestProcessorService.Interfaces
{
    /// <summary>
    /// Purchase order maintenance as the purchasing screens request it.
    /// </summary>
    public interface IPurchaseOrderRequestProcessorService
    {
        /// <summary>
        /// Deletes the purchase order (a partly received one is closed instead).
        /// </summary>
        void DeletePurchaseOrder(long purchaseOrderId);
    }
}
