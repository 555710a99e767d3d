/*
 * Outbound message pairing one primary customer sync key with a list of secondary keys. The
 * constructor starts that list empty, not null.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class CustomerMergeMessage : AxisStoreDistributableOutboundMessage
    {
        public CustomerMergeMessage()
        {
            SecondaryCustomerDataSyncKeys = new List<Guid>();
        }

        public Guid PrimaryCustomerDataSyncKey { get; set; }

        public List<Guid> SecondaryCustomerDataSyncKeys { get; set; }
    }
}
