/*
 * Batches StoreSpecificProductData entries in a message whose constructor starts the list empty.
 * This is the same type that ProductMessage carries as StoreData.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class StoreSpecificProductUpdate : AxisStoreOutboundMessage
    {
        public StoreSpecificProductUpdate()
        {
            StoreSpecificProductDataUpdateList = new List<StoreSpecificProductData>();
        }

        public List<StoreSpecificProductData> StoreSpecificProductDataUpdateList { get; set; }
    }
}
