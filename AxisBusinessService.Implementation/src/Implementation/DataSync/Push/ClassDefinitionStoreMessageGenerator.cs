/*
 * Turns range class definitions into one bulk outbound store message for manual sync. A static
 * AutoMapper map converts the fields. Each mapped message is then stamped with company, store,
 * user and time and added to the bulk message. When no user name is given, it falls back to the
 * current employee's name from the injected employee service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;

using AutoMapper;

using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;

using AxisBusinessService.Interfaces.DataSync.Push;

using AxisDataService.Interfaces.EmployeeServices;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IEntityToStoreMessageConverter<RangeClassDefinition>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ClassDefinitionStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<RangeClassDefinition>
    {
        #region Constructors

        /// <summary>
        /// MEF supplies the employee data service when it creates this part.
        /// </summary>
        [ImportingConstructor]
        public ClassDefinitionStoreMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        /// <summary>
        /// Runs once before the type is first used and registers the map in AutoMapper's static
        /// configuration. The outbound IDs are sync keys, and both times are converted to UTC. For
        /// example, a 14:00 local class on a UTC-5 machine is sent as 19:00.
        /// </summary>
        static ClassDefinitionStoreMessageGenerator()
        {
            Mapper.CreateMap<RangeClassDefinition, ClassDefinitionMessage>()
                .ForMember(dest => dest.ClassDefinitionID, opt => opt.MapFrom(src => src.DataSyncKey))
                .ForMember(dest => dest.ClassTypeID, opt => opt.MapFrom(src => src.RangeClassType.DataSyncKey))
                .ForMember(dest => dest.ClassDateTime, opt => opt.MapFrom(src => src.ClassDateTime.ToUniversalTime()))
                .ForMember(dest => dest.LastReservation, opt => opt.MapFrom(src => src.LastReservation.ToUniversalTime()));
        }
        #endregion

        #region Private Member Variables

        private readonly IEmployeeDataService _employeeDataService;
        #endregion

        #region Public Methods
        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<RangeClassDefinition> entityList, string userName = null)
        {
            #region Set User Name
            // An explicit user name is used as given. Only a null or empty name triggers the
            // lookup by the employee ID in application settings.
            if (string.IsNullOrEmpty(userName))
            {
                userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
            }
            #endregion

            var message = new ClassDefinitionBulkMessage();

            // Mapping happens lazily as the loop pulls each entity. An empty list returns a bulk
            // message with nothing added.
            foreach (var classDefinitionMessage in entityList.Select(Mapper.Map<RangeClassDefinition, ClassDefinitionMessage>))
            {
                classDefinitionMessage.CompanyID = CompanyId;
                classDefinitionMessage.CompanyStoreID = StoreId;
                classDefinitionMessage.UserName = userName;
                // The clock is read for each item, so items in one batch can carry slightly
                // different times.
                classDefinitionMessage.Timestamp =
                    DateTime.Now.ToUniversalTime();

                message.ClassDefinitionMessageList.Add(classDefinitionMessage);
            }

            return message;
        }
        #endregion
    }
}
