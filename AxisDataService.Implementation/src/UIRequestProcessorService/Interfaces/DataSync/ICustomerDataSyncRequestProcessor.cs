using UIModels.DataSync;

namespace UIRequestProcessorService.Interfaces.DataSync
{
    /// <summary>
    /// Sends customer changes to the other stores through data sync.
    /// </summary>
    public interface ICustomerDataSyncRequestProcessor
    {
        /// <summary>
        /// Sends one customer data sync message.
        /// </summary>
        void SendCustomerMessage(CustomerMessageRequest request);
    }
}
