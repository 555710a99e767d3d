/*
 * Turns range class reservation entities into one bulk store message for a manual sync push. MEF
 * exports the class as the converter for RangeClassReservation and builds a new instance for each
 * import. A static constructor registers the AutoMapper map once. ConvertToStoreMessage maps each
 * entity with that map, then sets company, store, user name and a UTC time on every message before
 * adding it to the bulk message.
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
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.RangeClassReservation>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ClassReservationStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO_DataLayer.RangeClassReservation>
    {
        private readonly IEmployeeDataService _employeeDataService;

        [ImportingConstructor]
        public ClassReservationStoreMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        public global::DradaRex.Common.AxisMessages.Contract.AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO_DataLayer.RangeClassReservation> entityList, string userName = null)
        {
            // A null or empty user name both fall back to the name of the employee whose ID is
            // held in the application settings.
            if (string.IsNullOrEmpty(userName))
            {
                userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
            }

            var bulkMessage = new ClassReservationBulkMessage();
            // Select is lazy, so each entity is mapped only when the loop reaches it. An empty
            // list yields an empty bulk message, and a null list throws from Select.
            foreach (var classReservationMessage in entityList.Select(Mapper.Map<TALLARIO.DataLayer.RangeClassReservation, ClassReservationMessage>))
            {
                classReservationMessage.CompanyID = CompanyId;
                classReservationMessage.CompanyStoreID = StoreId;
                classReservationMessage.UserName = userName;
                // The time is read for each message, so messages built in one call can carry
                // slightly different timestamps.
                classReservationMessage.Timestamp = DateTime.Now.ToUniversalTime();
                bulkMessage.ClassReservationMessageList.Add(classReservationMessage);
            }

            return bulkMessage;
        }

        /// <summary>
        /// This runs once, before the type is first used, so the map exists before any conversion.
        /// Members not named here map by AutoMapper's same-name convention. The three IDs take the
        /// DataSyncKey of the reservation, of its class definition and of its customer.
        /// </summary>
        static ClassReservationStoreMessageGenerator()
        {
            Mapper.CreateMap<TALLARIO.DataLayer.RangeClassReservation, ClassReservationMessage>()
                .ForMember(dest => dest.ClassReservationID, opt => opt.MapFrom(src => src.DataSyncKey))
                .ForMember(dest => dest.ClassDefinitionID, opt => opt.MapFrom(src => src.RangeClassDefinition.DataSyncKey))
                .ForMember(dest => dest.CustomerID, opt => opt.MapFrom(src => src.Customer.DataSyncKey));
        }
    }
}
