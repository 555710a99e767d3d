/*
 * Purchase-order message that joins vendor identity, a nested AddressModel and phone, order terms
 * and shipping, and a list of detail lines.
 */
using System;
using System.Collections.Generic;

namespace UIModels.DataSync
{
    public class CentralizedPurchaseOrderMessageRequest
    {
        public string VendorName { get; set; }
        public string VendorFfl { get; set; }
        public AddressModel VendorAddress { get; set; }
        public PhoneModel VendorPhone { get; set; }
        public string OrderNumber { get; set; }
        public string Terms { get; set; }
        /// <summary>
        /// Nullable, so an order can be sent with no ship date.
        /// </summary>
        public DateTime? ShipDate { get; set; }
        public string ShipVia { get; set; }
        /// <summary>
        /// No constructor creates this list, so it is null until a caller assigns one.
        /// </summary>
        public List<CentralizedPurchaseOrderDetailRequest> CentralizedPurchaseOrderDetails { get; set; }
    }
}
