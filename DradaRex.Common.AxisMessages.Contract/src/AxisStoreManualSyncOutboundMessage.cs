using System;

namespace DradaRex.Common.AxisMessages.Contract
{
    /// <summary>
    /// Store-side manual sync, split into numbered parts that share one tracking ID.
    /// </summary>
    public abstract class AxisStoreManualSyncOutboundMessage : AxisStoreOutboundMessage
    {
        //Indicates the Id that can be used to find this exact manual sync/refresh
        public Guid DataSyncTrackingID { get; set; }

        //These are used for sending multiple messages, Index is this messages number in the list, and total indicates
        //how many messages in total were sent
        public int MessageIndex { get; set; }
        /// <summary>
        /// Parts of one sync share the same DataSyncTrackingID.
        /// </summary>
        public int TotalMessages { get; set; }

        //Indicates if only this part was requested
        public bool IsDownloadOnlySync { get; set; }
        /// <summary>
        /// These flags narrow a manual sync to one part of the work.
        /// </summary>
        public bool IsUploadOnlySync { get; set; }
        public bool IsSelectiveSync { get; set; }
    }
}
