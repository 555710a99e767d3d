/*
 * Converts range bay entities into an upload-only RangeBayBulkMessage for the store manual-sync
 * push. The static constructor maps DataSyncKey to RangeBayId and StoreID to CompanyStoreID, and
 * leaves the other members to AutoMapper's name matching. ConvertToStoreMessage maps each entity,
 * marks it active, and stamps it with company, store, user and the current UTC time.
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


namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.RangeBay>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RangeBayStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO.DataLayer.RangeBay>
    {
        private readonly IEmployeeDataService _employeeDataService;

        /// <summary>
        /// Default constructor for use by MEF
        /// </summary>
        /// <param name="employeeDataService"></param>
        [ImportingConstructor]
        public RangeBayStoreMessageGenerator(IEmployeeDataService employeeDataService)
        {
            _employeeDataService = employeeDataService;
        }

        static RangeBayStoreMessageGenerator()
        {
            // The CompanyStoreID set here is replaced by StoreId inside ConvertToStoreMessage, so
            // a change to this line alone does not reach the message that is sent.
            Mapper.CreateMap<TALLARIO.DataLayer.RangeBay, RangeBayMessage>()
                .ForMember(dest => dest.CompanyStoreID, opt => opt.MapFrom(src => src.StoreID))
                .ForMember(dest => dest.RangeBayId, opt => opt.MapFrom(src => src.DataSyncKey));
        }

        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO.DataLayer.RangeBay> entityList, string userName = null)
        {
            // A null or empty userName falls back to the name of the employee with the configured
            // employee ID.
            if (string.IsNullOrEmpty(userName))
            {
                userName = _employeeDataService.GetEmployeeNameByID(ApplicationSettingsHelper.GetEmployeeId());
            }

            var axisMessage = new RangeBayBulkMessage { IsUploadOnlySync = true };
            foreach (var rangebay in entityList.Select(Mapper.Map<TALLARIO.DataLayer.RangeBay, RangeBayMessage>))
            {
                // Every bay sent is marked active, whatever the entity holds, so this push cannot
                // carry an inactive bay.
                rangebay.Active = true;
                rangebay.CompanyID = CompanyId;
                 rangebay.CompanyStoreID = StoreId;
                rangebay.UserName = userName;
                rangebay.Timestamp = DateTime.Now.ToUniversalTime();

                axisMessage.RangeBayMessageList.Add(rangebay);
            }
            return axisMessage;
        }
    }
}
