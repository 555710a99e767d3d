using System.ComponentModel.Composition;
using AutoMapper;
using DradaRex.Store.StoreMessages.Contract.Messages;
using UIModels.DataSync;
using UIRequestProcessorService.Interfaces.DataSync;

namespace AxisBusinessService.Implementation.DataSync.RequestProcessors
{
    /// <summary>
    /// Sends a customer's membership to the other stores.
    /// </summary>
    [Export(typeof(IMembershipMemberDataSyncRequestProcessor))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MembershipMemberDataSyncRequestProcessor : DataSyncRequestProcessorBase, IMembershipMemberDataSyncRequestProcessor
    {
        static MembershipMemberDataSyncRequestProcessor()
        {
            // The request and the message carry the same fields under the same names.
            Mapper.CreateMap<MembershipMemberMessageRequest, MembershipMemberMessage>();
        }

        public void SendMembershipMemberMessage(MembershipMemberMessageRequest request)
        {
            Send(Mapper.Map<MembershipMemberMessageRequest, MembershipMemberMessage>(request));
        }
    }
}
