using System.Collections.Generic;

namespace AxisBusinessService.Interfaces.DataSync.FailedMessages
{
    /// <summary>
    /// Retries or archives failed data sync messages, in the cloud and at the store.
    /// </summary>
    public interface IRetryFailedMessages
    {
        bool RetryAzureFailedMessages(List<string> messageIds);

        bool RetryLocalFailedMessages(List<string> messageIds);

        bool ArchiveAzureFailedMessages(List<string> messageIds);

        bool ArchiveLocalFailedMessages(List<string> messageIds);
    }
}
