/*
 * Same shape as CustomerMergeMessage, under a different message type: one primary customer sync
 * key and a secondary key list that the constructor starts empty.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class CustomerNotDuplicateMessage : AxisStoreDistributableOutboundMessage
    {
        public CustomerNotDuplicateMessage()
        {
            SecondaryCustomerDataSyncKeys = new List<Guid>();
        }

        public Guid PrimaryCustomerDataSyncKey { get; set; }

        public List<Guid> SecondaryCustomerDataSyncKeys { get; set; }
    }
}
