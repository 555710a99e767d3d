/*
 * Turns membership incentive product entities into one bulk store message for a manual sync push.
 * The constructor registers an AutoMapper map on the static Mapper, and that map fills every
 * field, including company, store, user name and a UTC timestamp. ConvertToStoreMessage then maps
 * each entity with it and collects the messages. MEF exports the class as this entity's converter,
 * with a new instance for each import.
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
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.MembershipIncentiveProduct>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MembershipIncentiveProductStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO_DataLayer.MembershipIncentiveProduct>
    {
        [ImportingConstructor]
        public MembershipIncentiveProductStoreMessageGenerator(IEmployeeSettings employeeSettings)
        {
            // The map captures this value, so all messages carry the full name from the employee
            // settings.
            string userName = employeeSettings.FullName;
            Mapper.CreateMap<TALLARIO_DataLayer.MembershipIncentiveProduct, MembershipIncentiveProductMessage>()
                .ForMember(dest => dest.CompanyID, opt => opt.MapFrom(src => src.CompanyID))
                .ForMember(dest => dest.CompanyStoreID, opt => opt.MapFrom(src => src.StoreID))
                .ForMember(dest => dest.Timestamp, opt => opt.UseValue(DateTime.Now.ToUniversalTime()))
                .ForMember(dest => dest.UserName, opt => opt.UseValue(userName))
                .ForMember(dest => dest.ProductUpc, opt => opt.MapFrom(src => src.Product.ProductUPC))
                .ForMember(dest => dest.MembershipIncentiveProductId, opt => opt.MapFrom(src => src.DataSyncKey))
                .ForMember(dest => dest.MembershipIncentiveId, opt => opt.MapFrom(src => src.MembershipIncentive.DataSyncKey));
        }

        public global::DradaRex.Common.AxisMessages.Contract.AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO_DataLayer.MembershipIncentiveProduct> entityList, string userName = null)
        {
            var bulkMessage = new MembershipIncentiveProductBulkMessage();
            // Mapping depends on the constructor having registered the map first. An empty list
            // returns an empty bulk message.
            foreach (var productMessage in entityList.Select(Mapper.Map<TALLARIO.DataLayer.MembershipIncentiveProduct, MembershipIncentiveProductMessage>))
            {
                bulkMessage.MembershipIncentiveProductMessageList.Add(productMessage);
            }

            return bulkMessage;
        }
    }
}
