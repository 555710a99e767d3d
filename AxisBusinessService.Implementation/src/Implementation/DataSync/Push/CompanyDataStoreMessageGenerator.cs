/*
 * Turns company store records into one store-information bulk message for the manual store sync
 * push. The static constructor registers the AutoMapper map once, before any conversion. The
 * private helper maps each record and then stamps the machine's time zone name on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using AutoMapper;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Common.AxisMessages.Model;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.CompanyStore>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CompanyDataStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO.DataLayer.CompanyStore>
    {
        static CompanyDataStoreMessageGenerator()
        {
            Mapper.CreateMap<TALLARIO.DataLayer.CompanyStore, StoreInformation>();
        }

        /// <summary>
        /// The userName argument is not used. An empty list yields an empty bulk message, and
        /// records keep the order of entityList.
        /// </summary>
        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO.DataLayer.CompanyStore> entityList, string userName = null)
        {
            var message = new StoreInformationBulkMessage();

            foreach (var companyStore in entityList)
            {
                var storeInfoMessage = StoreInformationMessage(companyStore);
                message.StoreInformationMessageList.Add(storeInfoMessage);
            }
            return message;
        }

        /// <summary>
        /// Maps company information to cloud message
        /// </summary>
        /// <param name="companyStore"></param>
        /// <returns></returns>
        private static StoreInformation StoreInformationMessage(TALLARIO.DataLayer.CompanyStore companyStore)
        {
            StoreInformation result = Mapper.Map<TALLARIO.DataLayer.CompanyStore, StoreInformation>(companyStore);
            // Every store gets the standard-time name of this machine's local zone, whatever the
            // record holds. The name stays the same during daylight saving.
            result.TimeZoneInfoId = TimeZone.CurrentTimeZone.StandardName;
            return result;
        }
    }
}
