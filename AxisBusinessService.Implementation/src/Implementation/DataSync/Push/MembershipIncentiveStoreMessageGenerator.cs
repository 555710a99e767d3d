/*
 * Turns membership incentive entities into one bulk store message for a manual sync push. The
 * constructor registers an AutoMapper map on the static Mapper that fills company, store, sync
 * IDs, user name and timestamp. ConvertToStoreMessage then only maps each entity and adds the
 * result. MEF exports the class as the converter for MembershipIncentive and builds a new instance
 * for each import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO_DataLayer = TALLARIO.DataLayer;
using AutoMapper;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using AxisDataService.Interfaces.EmployeeServices;
using FenveNor.Services.Core.Configuration;
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.MembershipIncentive>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MembershipIncentiveStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO_DataLayer.MembershipIncentive>
    {
        [ImportingConstructor]
        public MembershipIncentiveStoreMessageGenerator(IEmployeeSettings employeeSettings)
        {
            // The map captures this employee name, and each message gets it as its user name.
            string userName = employeeSettings.FullName;
            Mapper.CreateMap<TALLARIO_DataLayer.MembershipIncentive, MembershipIncentiveMessage>()
                .ForMember(dest => dest.CompanyID, opt => opt.MapFrom(src => src.CompanyID))
                .ForMember(dest => dest.CompanyStoreID, opt => opt.MapFrom(src => src.StoreID))
                .ForMember(dest => dest.MembershipIncentiveId, opt => opt.MapFrom(src => src.DataSyncKey))
                .ForMember(dest => dest.MembershipId, opt => opt.MapFrom(src => src.Membership.DataSyncKey))
                .ForMember(dest => dest.Timestamp, opt => opt.UseValue(DateTime.Now.ToUniversalTime()))
                .ForMember(dest => dest.UserName, opt => opt.UseValue(userName));

        }

        public global::DradaRex.Common.AxisMessages.Contract.AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO_DataLayer.MembershipIncentive> entityList, string userName = null)
        {
            var bulkMessage = new MembershipIncentiveBulkMessage();
            // Each entity becomes one message in list order. An empty list yields an empty bulk
            // message.
            foreach (var incentiveMessage in entityList.Select(Mapper.Map<TALLARIO.DataLayer.MembershipIncentive, MembershipIncentiveMessage>))
            {
                bulkMessage.MembershipIncentiveMessageList.Add(incentiveMessage);
            }

            return bulkMessage;
        }
    }
}
