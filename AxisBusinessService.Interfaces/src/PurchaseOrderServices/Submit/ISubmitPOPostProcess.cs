using AxisConstantLibrary;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Submit
{
    /// <summary>
    /// Records the outcome of sending a purchase order.
    /// </summary>
    public interface ISubmitPOPostProcess
    {
        /// <summary>
        /// Marks the order as sent by the method, flags its special orders as ordered and updates
        /// the quantity on order.
        /// </summary>
        void ProcessPOAsSubmitted(long purchaseOrderID, ElectronicMethodType submissionMethodType);

        /// <summary>
        /// Marks the order as not sent by the method.
        /// </summary>
        void ProcessPOAsNotSubmitted(long purchaseOrderID, ElectronicMethodType submissionMethodType);
    }
}
