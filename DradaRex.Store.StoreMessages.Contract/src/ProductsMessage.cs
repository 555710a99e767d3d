/*
 * Batches ProductMessage items in one outbound message; the constructor starts the list empty, so
 * adding needs no null check.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class ProductsMessage : AxisStoreDistributableOutboundMessage
    {
        public ProductsMessage()
        {
            ProductMessageList = new List<ProductMessage>();
        }

        public List<ProductMessage> ProductMessageList { get; set; }
    }
}
