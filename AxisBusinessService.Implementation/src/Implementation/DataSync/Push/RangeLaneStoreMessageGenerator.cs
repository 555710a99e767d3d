/*
 * Maps range lane records to lane messages and collects them in one bulk message marked
 * upload-only. The static constructor registers the map once. The conversion resolves a user name,
 * maps each record as the loop enumerates it, and overwrites activity, company, store, user and
 * time on every result.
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
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.RangeLane>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RangeLaneStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO.DataLayer.RangeLane>
    {
        private readonly IEmployeeDataService _employeeDataService;

        [ImportingConstructor]
        public RangeLaneStoreMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        static RangeLaneStoreMessageGenerator()
        {
            // RangeBayID is taken from the related bay's sync key rather than from a lane column,
            // which links each lane to its bay.
            Mapper.CreateMap<TALLARIO.DataLayer.RangeLane, RangeLaneMessage>()
                .ForMember(dest => dest.RangeBayID, opt => opt.MapFrom(src => src.RangeBay.DataSyncKey));
        }

        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO.DataLayer.RangeLane> entityList, string userName = null)
        {
            // Null or empty falls back to the configured employee's name, looked up once per call.
            if (string.IsNullOrEmpty(userName))
            {
                userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
            }
            var message = new RangeLaneBulkMessage { IsUploadOnlySync = true };

            foreach (var rangeLaneData in entityList.Select(Mapper.Map<TALLARIO.DataLayer.RangeLane, RangeLaneMessage>))
            {
                // Every lane is sent as active, whatever the source record says.
                rangeLaneData.Active = true;
                rangeLaneData.CompanyID = CompanyId;
                rangeLaneData.CompanyStoreID = StoreId;
                rangeLaneData.UserName = userName;
                // Taken per lane, so times within one batch can differ.
                rangeLaneData.Timestamp = DateTime.Now.ToUniversalTime();
                message.RangeLaneMessageList.Add(rangeLaneData);
            }

            return message;
        }
    }
}
