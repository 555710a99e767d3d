using TALLARIO.DataLayer;
using AutoMapper;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using AxisDataService.Interfaces.EmployeeServices;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    /// <summary>
    /// Exported as the converter that GenerateMessage resolves for SerialUPC records.
    /// </summary>
    [Export(typeof(IEntityToStoreMessageConverter<SerialUPC>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SerialUpcMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<SerialUPC>
    {
        private readonly IEmployeeDataService _employeeDataService;
        [ImportingConstructor]
        public SerialUpcMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        /// <summary>
        /// Initialize the SerialUpcMessage and its ProductUpc mapping. The data model for SerialUPC has changed from using ProductUpc to ProductId
        /// which does not hold UPC from the Product table. In the Store Message contract, we need to keep the ProductUpc as is without changing that
        /// contract so that it matches what is being sent in the messages from other direction. To do this in a "contract friendly" which is more backwards 
        /// compatible way, we will use AutoMapper to map the SerialUPC property to its ProductUpc linked from the Product.
        /// </summary>
        static SerialUpcMessageGenerator()
        {
            // The static constructor registers the map once per AppDomain before any conversion
            // runs; ProductUpc comes through the Product navigation, so Product must be loaded or
            // lazily loadable.
            Mapper.CreateMap<SerialUPC, SerialUpcMessage>().ForMember(dest => dest.ProductUpc, opt => opt.MapFrom(src => src.Product.ProductUPC));
        }

        /// <summary>
        /// Convert the SerialUPC entity into a SerialUpcMessage and add them all into a SerialUpcBulkMessage which is returned.
        /// </summary>
        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<SerialUPC> entityList, string userName = null)
        {
            // A null or empty name falls back to the current employee, so every serial message
            // carries a user name.
            if (string.IsNullOrEmpty(userName))
            {
                userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
            }

            var message = new SerialUpcBulkMessage();

            // Each entity is mapped separately; an empty list gives a bulk message with an empty
            // SerialUpcMessageList.
            foreach (var serialMessage in entityList.Select(Mapper.Map<SerialUPC, SerialUpcMessage>))
            {
                serialMessage.CompanyID = CompanyId;
                serialMessage.CompanyStoreID = StoreId;
                serialMessage.UserName = userName;
                // Each entry takes its own UTC time, so timestamps within one bulk message can
                // differ slightly.
                serialMessage.Timestamp = DateTime.Now.ToUniversalTime();
                message.SerialUpcMessageList.Add(serialMessage);
            }

            return message;
        }
    }
}
