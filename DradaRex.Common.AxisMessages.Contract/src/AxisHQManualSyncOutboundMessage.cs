using System;

namespace DradaRex.Common.AxisMessages.Contract
{
    /// <summary>
    /// Headquarters manual sync, sent to all stores as numbered parts.
    /// </summary>
    public abstract class AxisHQManualSyncOutboundMessage : AxisHQDistributableOutboundMessage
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

        //Used to track who requested this manual sync
        public int OriginatingStoreID { get; set; }

    }
}
