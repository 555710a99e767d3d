using System.Collections.Generic;
using Axis.Enterprise.Models.ServiceController;

namespace AxisBusinessService.Interfaces.DataSync.FailedMessages
{
    /// <summary>
    /// Reads the data sync messages that failed, in the cloud and at the store.
    /// </summary>
    public interface IRetrieveFailedMessages
    {
        List<FailedMessagesSummary> GetAzureFailedMessages();

        List<FailedMessagesSummary> GetAzureArchivedFailedMessages();

        List<FailedMessagesSummary> GetLocalStoreFailedMessages();

        List<FailedMessagesSummary> GetLocalStoreArchivedFailedMessages();

        List<FailedMessagesSummary> GetLocalStoreFailedMessagesInternal(string route);

        string GetAzureMessageBody(string messageId);

        string GetLocalStoreMessageBody(string messageId);
    }
}
