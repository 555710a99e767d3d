/*
 * Builds a customer bulk message for the manual store sync push from sync-ready customer records.
 * The static constructor registers maps for the customer and for its address, phone, email, URL
 * and external-customer children, so one Map call per customer also fills those children by
 * convention. The conversion runs inside the service's data-access handle and resolves a user name
 * once for the batch. It then stamps company, store, user and time on each mapped message and
 * appends three identification entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using AutoMapper;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Implementation.DataSync.Model;
using AxisBusinessService.Interfaces.DataSync.Push;
using AxisDataService.Interfaces.EmployeeServices;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IEntityToStoreMessageConverter<DataSyncCustomer>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomerStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<DataSyncCustomer>
    {
        /// <summary>
        /// Used only to look up the current employee's name when the caller passes no user name.
        /// </summary>
        private readonly IEmployeeDataService _employeeDataService;

        [ImportingConstructor]
        public CustomerStoreMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        static CustomerStoreMessageGenerator()
        {
            // CustomerID takes the sync key. TaxID is skipped, so it keeps the message's default
            // value.
            Mapper.CreateMap<DataSyncCustomer, CustomerMessage>()
                .ForMember(dest => dest.CustomerID, opt => opt.MapFrom(src => src.DataSyncKey))
                .ForMember(dest => dest.TaxID, opt => opt.Ignore());
            Mapper.CreateMap<DataSyncAddress, AddressData>();
            Mapper.CreateMap<DataSyncPhone, PhoneData>();
            Mapper.CreateMap<DataSyncEmail, EmailData>();
            Mapper.CreateMap<DataSyncURL, URLData>();
            Mapper.CreateMap<DataSyncExternalCustomer, ExternalCustomerData>();
        }

        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<DataSyncCustomer> entityList, string userName = null)
        {
            // The handle is disposed when the block ends, whether by return or by exception.
            using (ServiceDataAccessHandle)
            {
                var message = new CustomerBulkMessage();

                // Null and empty both fall back to the employee set in application settings. The
                // lookup runs once, so every customer in the batch carries the same name.
                if (string.IsNullOrEmpty(userName))
                {
                    userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
                }

                foreach (var customer in entityList)
                {
                    var customerMessage = Mapper.Map<DataSyncCustomer, CustomerMessage>(customer);
                    // Company and store are copied straight from the customer record after
                    // mapping, so these values win over anything the map set.
                    customerMessage.CompanyID = customer.CompanyID;
                    customerMessage.CompanyStoreID = customer.StoreID;
                    customerMessage.UserName = userName;
                    // Read once per customer, so timestamps within one batch can differ slightly.
                    customerMessage.Timestamp = DateTime.Now.ToUniversalTime();
                    // The three slots are added in primary, secondary, tertiary order even when a
                    // number is null, on top of whatever Identifications already holds.
                    customerMessage.Identifications.Add(new IdentificationData { IdentificationNumber = customer.PrimaryIDNumber, IdentificationType = Axis.Enterprise.Models.Enums.CustomerIdentificationType.Primary, IdentificationSource = customer.PrimaryIDSource, IdentificationExpiration = customer.PrimaryIDExpiration });
                    customerMessage.Identifications.Add(new IdentificationData { IdentificationNumber = customer.SecondaryIDNumber, IdentificationType = Axis.Enterprise.Models.Enums.CustomerIdentificationType.Secondary, IdentificationSource = customer.SecondaryIDSource, IdentificationExpiration = customer.SecondaryIDExpiration });
                    customerMessage.Identifications.Add(new IdentificationData { IdentificationNumber = customer.TertiaryIDNumber, IdentificationType = Axis.Enterprise.Models.Enums.CustomerIdentificationType.Tertiary, IdentificationSource = customer.TertiaryIDSource, IdentificationExpiration = customer.TertiaryIDExpiration });
                    message.CustomerMessageList.Add(customerMessage);
                }

                return message;
            }
        }
    }
}
