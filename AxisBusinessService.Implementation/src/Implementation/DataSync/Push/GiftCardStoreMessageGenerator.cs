using AutoMapper;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Common.AxisMessages.Model;
using DradaRex.Store.StoreMessages.Contract.Messages.ManualSync;
using System.Collections.Generic;
using System.ComponentModel.Composition;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    /// <summary>
    /// Exported per entity type and created fresh for each import. No user name or timestamp is
    /// stamped; userName is unused.
    /// </summary>
    [Export(typeof(IEntityToStoreMessageConverter<TALLARIO.DataLayer.GiftCard>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GiftCardStoreMessageGenerator : BusinessServiceBase, IEntityToStoreMessageConverter<TALLARIO.DataLayer.GiftCard>
    {
        static GiftCardStoreMessageGenerator()
        {
            // Every member maps by name, with no custom members.
            Mapper.CreateMap<TALLARIO.DataLayer.GiftCard, GiftCardInfo>();
        }

        public AxisStoreManualSyncOutboundMessage ConvertToStoreMessage(IList<TALLARIO.DataLayer.GiftCard> entityList, string userName = null)
        {
            var message = new GiftCardBulkMessage();

            // Cards go out in list order; an empty list yields an empty bulk message.
            foreach (var GiftCard in entityList)
            {
                var GiftCardMessage = GiftCardInfoMessage(GiftCard);
                message.GiftCardMessageList.Add(GiftCardMessage);
            }
            return message;
        }

        /// <summary>
        /// Maps GiftCard information to cloud message
        /// </summary>
        /// <param name="GiftCard"></param>
        /// <returns></returns>
        private static GiftCardInfo GiftCardInfoMessage(TALLARIO.DataLayer.GiftCard GiftCard)
        {
            return Mapper.Map<TALLARIO.DataLayer.GiftCard, GiftCardInfo>(GiftCard);
        }
    }
}
