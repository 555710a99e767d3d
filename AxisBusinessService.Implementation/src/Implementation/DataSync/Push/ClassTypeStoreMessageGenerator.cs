/*
 * Turns range class type entities into a ClassTypeBulkMessage for the store manual-sync push,
 * where each class type carries a nested product message. The static constructor registers the
 * AutoMapper maps once, before the type is first used. The product maps feed the class type map
 * through its Product member. ConvertToStoreMessage maps each entity, then stamps company, store,
 * user and the current UTC time onto both the class type and its product.
 */
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Linq.Expressions;
using AutoMapper;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using AxisDataService.Interfaces.EmployeeServices;
using AxisBaseBusinessService.Implementation;
using ProductMessage = DradaRex.Store.StoreMessages.Contract.Messages.ProductMessage;
using Attribute = TALLARIO.DataLayer.Attribute;


namespace AxisBusinessService.Implementation.DataSync.Push
{
    /// <summary>
    /// MEF exports this class as the converter for RangeClassType, and the NonShared policy gives
    /// each import its own instance.
    /// </summary>
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.RangeClassType>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ClassTypeStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO.DataLayer.RangeClassType>
    {
        private readonly IEmployeeDataService _employeeDataService;

        /// <summary>
        /// Default constructor for use by MEF
        /// </summary>
        /// <param name="employeeDataService"></param>
        [ImportingConstructor]
        public ClassTypeStoreMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        static ClassTypeStoreMessageGenerator()
        {
            // Product CommonData Mapping
            Mapper.CreateMap<TALLARIO.DataLayer.Product, CommonProductData>()
                .ForMember(dest => dest.Department, opt => opt.MapFrom(src => src.DepartmentAttribute.Name))
                .ForMember(dest => dest.Item, opt => opt.MapFrom(src => src.ItemAttribute.Name))
                .ForMember(dest => dest.ItemNumber, opt => opt.MapFrom(src => src.ItemNmbr))
                .ForMember(dest => dest.Manufacturer, opt => opt.MapFrom(src => src.ManufacturerAttribute.Name));

     
            // Product Mapping
            Mapper.CreateMap<TALLARIO.DataLayer.Product, StoreSpecificProductData>();
            // CommonData and StoreData both take the whole Product as source, so the two maps
            // above fill those parts. Attributes keeps only active descriptors: of three
            // descriptors with one inactive, two name/value pairs are sent.
            Mapper.CreateMap<TALLARIO.DataLayer.Product, ProductMessage>()
                .ForMember(dest => dest.Identifier, opt => opt.MapFrom(src => src.ProductUPC))
                .ForMember(dest => dest.CommonData, opt => opt.MapFrom(src => src))
                .ForMember(dest => dest.StoreData, opt => opt.MapFrom(src => src))
                .ForMember(dest => dest.Attributes, opt => opt.MapFrom(src => src.ProductAttributeDescriptors.Where(pad => pad.Active).Select(pad => new AddProductAttribute(pad.Attribute.AttributeName, pad.Descriptor.DescriptorValue))));


            // ClassType Mapping
            Mapper.CreateMap<TALLARIO.DataLayer.RangeClassType, ClassTypeMessage>()
                .ForMember(dest => dest.ClassTypeID, opt => opt.MapFrom(src => src.DataSyncKey))
                .ForMember(dest => dest.ClassTypeName, opt => opt.MapFrom(src => src.ClassType))
                .ForMember(dest => dest.Product, opt => opt.MapFrom(src => src.Product));
        }

        /// <summary>
        /// A null or empty userName falls back to the name of the employee whose ID the application
        /// settings hold. An empty list yields an empty bulk message.
        /// </summary>
        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO.DataLayer.RangeClassType> entityList, string userName = null)
        {
            if (string.IsNullOrEmpty(userName))
            {
                userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
            }

            // ClassType Message
            var classTypeGroupMessage = new ClassTypeBulkMessage();
            foreach (ClassTypeMessage classType in entityList.Select(Mapper.Map<TALLARIO.DataLayer.RangeClassType, ClassTypeMessage>))
            {
                // The same company, store and user values go onto the class type and its product,
                // which assumes every mapped class type has a Product.
                classType.CompanyID = classType.Product.CompanyID = CompanyId;
                classType.CompanyStoreID = classType.Product.CompanyStoreID = StoreId;


                classType.UserName = classType.Product.UserName = userName;
                // The clock is read once per item, so timestamps within one batch can differ
                // slightly.
                classType.Product.Timestamp =
                    classType.Timestamp = DateTime.Now.ToUniversalTime();

                classTypeGroupMessage.ClassTypeMessageList.Add(classType);
            }
            return classTypeGroupMessage;
        }
    }
}
