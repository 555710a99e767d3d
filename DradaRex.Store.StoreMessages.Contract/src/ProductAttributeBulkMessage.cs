/*
 * Groups many ProductAttributeMessage items in one outbound message; the constructor starts the
 * list empty. Each item is itself a full message.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class ProductAttributeBulkMessage : AxisStoreDistributableOutboundMessage
    {
        public ProductAttributeBulkMessage()
        {
            ProductAttributeMessageList = new List<ProductAttributeMessage>();
        }

        public List<ProductAttributeMessage> ProductAttributeMessageList { get; set; }
    }
}
