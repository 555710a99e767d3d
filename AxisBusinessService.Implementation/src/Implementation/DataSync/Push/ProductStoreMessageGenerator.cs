/*
 * Turns product records into a product bulk message for the manual store sync push. AutoMapper
 * maps each product twice: once into data common to all stores and once into store-specific data.
 * The static constructor registers both maps once. Inside the data-access handle, the conversion
 * resolves a user name once. It then wraps the two mapped parts with the service's company and
 * store IDs, the UPC as identifier, and the active attribute pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AutoMapper;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using AxisDataService.Interfaces.EmployeeServices;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.Product>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO.DataLayer.Product>
    {
        private readonly IEmployeeDataService _employeeDataService;

        [ImportingConstructor]
        public ProductStoreMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        static ProductStoreMessageGenerator()
        {
            // The common data flattens three related attribute records to their Name (for example,
            // Department gets DepartmentAttribute.Name) and takes ItemNumber from ItemNmbr. Other
            // members map by matching name.
            Mapper.CreateMap<TALLARIO.DataLayer.Product, CommonProductData>()
                .ForMember(dest => dest.Department, opt => opt.MapFrom(src => src.DepartmentAttribute.Name))
                .ForMember(dest => dest.Item, opt => opt.MapFrom(src => src.ItemAttribute.Name))
                .ForMember(dest => dest.ItemNumber, opt => opt.MapFrom(src => src.ItemNmbr))
                .ForMember(dest => dest.Manufacturer, opt => opt.MapFrom(src => src.ManufacturerAttribute.Name));

            // Store-specific data maps by matching names only.
            Mapper.CreateMap<TALLARIO.DataLayer.Product, StoreSpecificProductData>();

        }

        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO.DataLayer.Product> entityList, string userName = null)
        {
            using (ServiceDataAccessHandle)
            {
                var message = new ProductBulkMessage();

                // Null or empty falls back to the configured employee's name, looked up once per
                // call and shared by every product.
                if (string.IsNullOrEmpty(userName))
                {
                    userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
                }

                foreach (var product in entityList)
                {
                    var productMessage = new ProductMessage
                    {
                        CompanyID = CompanyId,
                        CompanyStoreID = StoreId,
                        Identifier = product.ProductUPC,
                        UserName = userName,
                        Timestamp = DateTime.Now.ToUniversalTime(),
                        CommonData = Mapper.Map<TALLARIO.DataLayer.Product, CommonProductData>(product),
                        StoreData = Mapper.Map<TALLARIO.DataLayer.Product, StoreSpecificProductData>(product),
                        Attributes =
                            product.ProductAttributeDescriptors.Where(pad => pad.Active)
                                .Select(pad => new AddProductAttribute(pad.Attribute.AttributeName, pad.Descriptor.DescriptorValue))
                                .ToList()
                    };

                    message.ProductMessageList.Add(productMessage);
                }

                return message;
            }
        }
    }
}
