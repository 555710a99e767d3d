/*
 * Turns MembershipMember entities into one bulk store message for manual sync. A static
 * constructor registers the AutoMapper map once, before any instance exists. ConvertToStoreMessage
 * then maps each entity through that map and stamps each resulting message with company, store,
 * user name and a UTC timestamp before adding it to the bulk message. MEF creates a fresh instance
 * for each import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using FenveNor.Services.Core.Configuration;
using AutoMapper;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.DataSync.Push;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;

namespace AxisBusinessService.Implementation.DataSync.Push
{

    [Export(typeof(IEntityToStoreMessageConverter<MembershipMember>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MembershipMemberStoreMessageGenerator : AxisBaseBusinessService.Implementation.BusinessServiceBase, IEntityToStoreMessageConverter<MembershipMember>, IBusinessService
    {
        private readonly IEmployeeSettings _employeeSettings;

        /// <summary>
        /// Runs once per type load, so the map is on the shared static Mapper before any conversion
        /// calls Mapper.Map.
        /// </summary>
        static MembershipMemberStoreMessageGenerator()
        {
            #region Membership Member
            Mapper.CreateMap<MembershipMember, MembershipMemberMessage>()
            .ForMember(dest => dest.MembershipMemberId, opt => opt.MapFrom(src => src.DataSyncKey))
            .ForMember(dest => dest.MembershipId, opt => opt.MapFrom(src => src.Membership.DataSyncKey))
            .ForMember(dest => dest.PrimaryMemberId, opt => opt.MapFrom(src => src.MembershipMember2.DataSyncKey))
            .ForMember(dest => dest.PreviousMembershipMemberId, opt => opt.Ignore())
            .ForMember(dest => dest.CustomerId, opt => opt.MapFrom(src => src.Customer.DataSyncKey));
            #endregion
        }

        [ImportingConstructor]
        public MembershipMemberStoreMessageGenerator(IEmployeeSettings employeeSettings)
        {
            _employeeSettings = employeeSettings;
        }

        /// <summary>
        /// Creates a bulk message of MembershipMemberMessages from a list of MembershipMembers. 
        /// </summary>
        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<MembershipMember> entityList, string userName = null)
        {
            // When the caller passes null or an empty string, this falls back to the current
            // employee's full name, read at call time.
            if (string.IsNullOrEmpty(userName))
            {
                userName = _employeeSettings.FullName;
            }

            MembershipMemberBulkMessage message = new MembershipMemberBulkMessage();
            // Select is lazy, so each entity is mapped only when the loop reaches it. An empty
            // list returns a bulk message with nothing added.
            foreach (MembershipMemberMessage membershipMemberMessage in entityList.Select(Mapper.Map<MembershipMember, MembershipMemberMessage>))
            {
                membershipMemberMessage.CompanyID = CompanyId;
                membershipMemberMessage.CompanyStoreID = StoreId;
                membershipMemberMessage.UserName = userName;
                // The clock is read for each entity, so messages in one batch can carry slightly
                // different times.
                membershipMemberMessage.Timestamp = DateTime.Now.ToUniversalTime();


              message.MembershipMemberMessageList.Add(membershipMemberMessage);
            }

            return message;
        }
    }
}
