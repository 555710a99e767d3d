/*
 * Turns membership incentive attribute descriptor entities into one bulk store message for a
 * manual sync push. Every message field, including company, store, user name and timestamp, comes
 * from the AutoMapper map that the constructor registers on the static Mapper.
 * ConvertToStoreMessage therefore only maps each entity and collects the results. MEF exports the
 * class as the converter for this entity type and builds a new instance for each import.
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
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.MembershipIncentiveAttributeDescriptor>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MembershipIncentiveAttributeDescriptorStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO_DataLayer.MembershipIncentiveAttributeDescriptor>
    {
        [ImportingConstructor]
        public MembershipIncentiveAttributeDescriptorStoreMessageGenerator(IEmployeeSettings employeeSettings)
        {
            // The name is read once here and captured by the map, so every message mapped through
            // it carries this employee's full name.
            string userName = employeeSettings.FullName;
            Mapper.CreateMap<TALLARIO_DataLayer.MembershipIncentiveAttributeDescriptor, MembershipIncentiveAttributeDescriptorMessage>()
                .ForMember(dest => dest.CompanyID, opt => opt.MapFrom(src => src.CompanyID))
                .ForMember(dest => dest.CompanyStoreID, opt => opt.MapFrom(src => src.StoreID))
                .ForMember(dest => dest.Timestamp, opt => opt.UseValue(DateTime.Now.ToUniversalTime()))
                .ForMember(dest => dest.UserName, opt => opt.UseValue(userName))
                .ForMember(dest => dest.AttributeName, opt => opt.MapFrom(src => src.Attribute.AttributeName))
                .ForMember(dest => dest.DescriptorValue, opt => opt.MapFrom(src => src.Descriptor.DescriptorValue))
                .ForMember(dest => dest.Department, opt => opt.MapFrom(src => src.Department.Name))
                .ForMember(dest => dest.Item, opt => opt.MapFrom(src => src.Item.Name))
                .ForMember(dest => dest.Manufacturer, opt => opt.MapFrom(src => src.Manufacturer.Name))
                .ForMember(dest => dest.MembershipIncentiveAttributeDescriptorId, opt => opt.MapFrom(src => src.DataSyncKey))
                .ForMember(dest => dest.MembershipIncentiveId, opt => opt.MapFrom(src => src.MembershipIncentive.DataSyncKey));
        }

        public global::DradaRex.Common.AxisMessages.Contract.AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO_DataLayer.MembershipIncentiveAttributeDescriptor> entityList, string userName = null)
        {
            var bulkMessage = new MembershipIncentiveAttributeDescriptorBulkMessage();
            // Each entity is mapped with the map registered in the constructor, and each result is
            // added in list order. An empty list gives an empty bulk message.
            foreach (var descriptorMessage in entityList.Select(Mapper.Map<TALLARIO.DataLayer.MembershipIncentiveAttributeDescriptor, MembershipIncentiveAttributeDescriptorMessage>))
            {
                bulkMessage.MembershipIncentiveAttributeDescriptorMessageList.Add(descriptorMessage);
            }

            return bulkMessage;
        }
    }
}
