/*
 * Converts closed day entities into a ClosedDayBulkMessage flagged as upload-only for the store
 * manual-sync push. The static constructor registers a convention-only AutoMapper map, so
 * ClosedDayMessage members are filled from same-named ClosedDay members. ConvertToStoreMessage
 * then maps each entity and stamps it with company, store, user and the current UTC time.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using AxisDataService.Interfaces.EmployeeServices;
using AxisBaseBusinessService.Implementation;
using ClosedDay = TALLARIO.DataLayer.ClosedDay;


namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.ClosedDay>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ClosedDayStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO.DataLayer.ClosedDay>
    {
        private readonly IEmployeeDataService _employeeDataService;

        /// <summary>
        /// Default constructor for use by MEF
        /// </summary>
        /// <param name="employeeDataService"></param>
        [ImportingConstructor]
        public ClosedDayStoreMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        static ClosedDayStoreMessageGenerator()
        {
            Mapper.CreateMap<ClosedDay, ClosedDayMessage>();
        }

        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO.DataLayer.ClosedDay> entityList, string userName = null)
        {
            // An empty string is treated like null, and either one falls back to the employee name
            // looked up from the configured employee ID.
            if (string.IsNullOrEmpty(userName))
            {
                userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
            }

            var axisMessage = new ClosedDayBulkMessage { IsUploadOnlySync = true };
            // The loop variable holds a ClosedDayMessage despite its name. Select is deferred, so
            // each entity is mapped as the loop reaches it.
            foreach (var classType in entityList.Select(Mapper.Map<global::TALLARIO.DataLayer.ClosedDay, ClosedDayMessage>))
            {
                classType.CompanyID = CompanyId;
                classType.CompanyStoreID = StoreId;
                classType.UserName = userName;
                // Each message reads the clock separately, so timestamps within one batch may
                // differ by the time spent mapping.
                classType.Timestamp = DateTime.Now.ToUniversalTime();

                axisMessage.ClosedDayMessageList.Add(classType);
            }
            return axisMessage;
        }
    }
}
