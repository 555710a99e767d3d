/*
 * Turns Membership entities into one bulk store message, where each entry carries a nested product
 * message built from the same entity. The constructor captures the employee's name and registers
 * the Product and Membership maps on AutoMapper's shared static Mapper. ConvertToStoreMessage
 * relies on those maps. It stamps both the membership message and its nested product with matching
 * company, store, user and time values.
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
    [Export(typeof(IEntityToStoreMessageConverter<Membership>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MembershipStoreMessageGenerator : AxisBaseBusinessService.Implementation.BusinessServiceBase, IEntityToStoreMessageConverter<Membership>, IBusinessService
    {
        private readonly string _userName;

        [ImportingConstructor]
        public MembershipStoreMessageGenerator(IEmployeeSettings employeeSettings)
        {
            // The name is captured once at construction, so this instance does not see later
            // changes to the employee's name.
            _userName = employeeSettings.FullName;

            #region Product - needed for Membership
            // These maps are registered on every construction, before any Membership mapping can
            // use them.
            Mapper.CreateMap<Product, CommonProductData>()
                .ForMember(dest => dest.Department, opt => opt.MapFrom(src => src.DepartmentAttribute.Name))
                .ForMember(dest => dest.Item, opt => opt.MapFrom(src => src.ItemAttribute.Name))
                .ForMember(dest => dest.ItemNumber, opt => opt.MapFrom(src => src.ItemNmbr))
                .ForMember(dest => dest.Manufacturer, opt => opt.MapFrom(src => src.ManufacturerAttribute.Name));

            // This map has no member configuration, so only same-named members are copied.
            Mapper.CreateMap<Product, StoreSpecificProductData>();

            // CommonData and StoreData are both built from the whole Product through the two maps
            // above. Attributes keeps only active descriptors, and each one becomes a pair of
            // attribute name and descriptor value.
            Mapper.CreateMap<Product, ProductMessage>()
                .ForMember(dest => dest.Identifier, opt => opt.MapFrom(src => src.ProductUPC))
                .ForMember(dest => dest.CommonData, opt => opt.MapFrom(src => src))
                .ForMember(dest => dest.StoreData, opt => opt.MapFrom(src => src))
                .ForMember(dest => dest.Attributes, opt => opt.MapFrom(src => src.ProductAttributeDescriptors.Where(pad => pad.Active).Select(pad => new AddProductAttribute(pad.Attribute.AttributeName, pad.Descriptor.DescriptorValue))));

            #endregion
            #region Membership
            Mapper.CreateMap<Membership, MembershipMessage>()
            .ForMember(dest => dest.MembershipId, opt => opt.MapFrom(src => src.DataSyncKey))
            .ForMember(dest => dest.Product, opt => opt.MapFrom(src => src));


            #endregion
        }

        /// <summary>
        /// Creates a bulk message of MembershipMessages from a list of Memberships. 
        /// </summary>
        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<Membership> entityList, string userName = null)
        {
            if (string.IsNullOrEmpty(userName))
            {
                userName = _userName;
            }

            var message = new MembershipBulkMessage();
            foreach (MembershipMessage membershipMessage in entityList.Select(Mapper.Map<Membership, MembershipMessage>))
            {
                // The chained assignments give the message and its nested Product the same values,
                // so Product must be non-null after mapping.
                membershipMessage.CompanyID = membershipMessage.Product.CompanyID = CompanyId;
                membershipMessage.CompanyStoreID = membershipMessage.Product.CompanyStoreID = StoreId;
                membershipMessage.UserName = membershipMessage.Product.UserName = userName;
                // Both timestamps share one UTC clock read for each entity, so a membership and
                // its product always match.
                membershipMessage.Product.Timestamp = membershipMessage.Timestamp = DateTime.Now.ToUniversalTime();

                message.MembershipMessageList.Add(membershipMessage);
            }
            return message;
        }
    }
}
