using UIModels.DataSync;

namespace UIRequestProcessorService.Interfaces.DataSync
{
    /// <summary>
    /// Sends membership member changes to the other stores through data sync.
    /// </summary>
    public interface IMembershipMemberDataSyncRequestProcessor
    {
        /// <summary>
        /// Sends one membership member message.
        /// </summary>
        void SendMembershipMemberMessage(MembershipMemberMessageRequest request);
    }
}
