using System;
using System.Collections.Generic;
using AxisBusinessService.Model.ManualDataSync;
using DradaRex.Common.AxisMessages.Contract;

namespace AxisBusinessService.Interfaces.DataSync.Push
{
    /// <summary>
    /// Builds the messages of a manual data sync.
    /// </summary>
    public interface IManualSyncMessageBuilder
    {
        /// <summary>
        /// Builds the one empty message of a download-only sync of the type.
        /// </summary>
        AxisStoreManualSyncOutboundMessage BuildDownloadOnlyMessage<T>(ManualSyncBuildMessageRequest request) where T : class;

        /// <summary>
        /// Builds the message of one batch, stamped with the sync's id and the batch's position.
        /// </summary>
        AxisStoreManualSyncOutboundMessage GenerateMessage<T>(IEnumerable<T> messageDataQuery, Guid syncTrackingId, int messageIndex, int messageTotal) where T : class;

        AxisStoreManualSyncOutboundMessage BuildMessage<T>(ManualSyncBuildMessageRequest request) where T : class;

        void BuildUploadOnlyMessage<T>(IEnumerable<T> messageDataQuery, int recordsPerMessage, int totalMessages, Guid syncTrackingId, IList<AxisStoreManualSyncOutboundMessage> messages) where T : class;
    }
}
