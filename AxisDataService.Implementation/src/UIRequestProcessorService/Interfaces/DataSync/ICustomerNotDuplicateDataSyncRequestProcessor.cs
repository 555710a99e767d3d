using UIModels.DataSync;

namespace UIRequestProcessorService.Interfaces.DataSync
{
    /// <summary>
    /// Sends the customers marked as not duplicates to the other stores through data sync.
    /// </summary>
    public interface ICustomerNotDuplicateDataSyncRequestProcessor
    {
        /// <summary>
        /// Sends one not-duplicate message.
        /// </summary>
        void SendCustomerNotDuplicateMessage(CustomerNotDuplicateMessageRequest request);
    }
}
