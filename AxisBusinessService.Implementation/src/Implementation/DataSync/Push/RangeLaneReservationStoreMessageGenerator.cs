/*
 * Maps range lane reservation records to reservation messages and collects them in one bulk
 * message flagged as upload-only. The static constructor registers the map once. The conversion
 * resolves a user name, maps each record as the loop enumerates it, and stamps company, store,
 * user and time on each result. It does not open the service's data-access handle.
 */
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
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.RangeLaneReservation>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RangeLaneReservationStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO.DataLayer.RangeLaneReservation>
    {
        private readonly IEmployeeDataService _employeeDataService;

        [ImportingConstructor]
        public RangeLaneReservationStoreMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        static RangeLaneReservationStoreMessageGenerator()
        {
            // RangeLaneReservationID carries the sync key. ToUniversalTime treats an
            // unspecified-kind value as local and leaves a UTC value unchanged; for example, 14:00
            // local at UTC+2 becomes 12:00.
            Mapper.CreateMap<TALLARIO.DataLayer.RangeLaneReservation, RangeLaneReservationMessage>()
                .ForMember(dest => dest.RangeLaneReservationID, opt => opt.MapFrom(src => src.DataSyncKey))
                .ForMember(dest => dest.ReservationDateTime, opt => opt.MapFrom(src => src.RSVDTStamp.ToUniversalTime()));
        }

        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO.DataLayer.RangeLaneReservation> entityList, string userName = null)
        {
            // Null or empty falls back to the configured employee's name, with one lookup per
            // call.
            if (string.IsNullOrEmpty(userName))
            {
                userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
            }
            var message = new RangeLaneReservationBulkMessage { IsUploadOnlySync = true };

            // The Map method group runs per element as foreach pulls it. A mapping failure
            // therefore surfaces mid-loop, after earlier messages were already added.
            foreach (var rangeLaneData in entityList.Select(Mapper.Map<TALLARIO.DataLayer.RangeLaneReservation, RangeLaneReservationMessage>))
            {
                rangeLaneData.CompanyID = CompanyId;
                rangeLaneData.CompanyStoreID = StoreId;
                rangeLaneData.UserName = userName;
                // Taken per reservation, so times within one batch can differ.
                rangeLaneData.Timestamp = DateTime.Now.ToUniversalTime();
                message.RangeLaneReservationMessageList.Add(rangeLaneData);
            }

            return message;
        }
    }
}
