/*
 * Holds one address with its own ID, type text, and preferred and Active flags. CustomerMessage
 * keeps a list of these, and CentralizedPurchaseOrderMessage uses one for the vendor.
 */
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class AddressData
    {
        public Guid AddressID { get; set; }
        public string AddressType { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Zip { get; set; }
        public string County { get; set; }
        public bool IsPreferredAddress { get; set; }
        public bool Active { get; set; }
    }
}
