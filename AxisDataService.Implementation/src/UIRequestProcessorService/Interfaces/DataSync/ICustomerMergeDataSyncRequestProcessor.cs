using UIModels.DataSync;

namespace UIRequestProcessorService.Interfaces.DataSync
{
    /// <summary>
    /// Sends customer merges to the other stores through data sync.
    /// </summary>
    public interface ICustomerMergeDataSyncRequestProcessor
    {
        /// <summary>
        /// Sends one customer merge message.
        /// </summary>
        void SendCustomerMergeMessage(CustomerMergeMessageRequest request);
    }
}
