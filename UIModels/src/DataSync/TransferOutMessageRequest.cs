/*
 * Transfer-out message: order number, optional ship date, carrier, shipping cost, memo and detail
 * lines.
 */
using System;
using System.Collections.Generic;

namespace UIModels.DataSync
{
    public class TransferOutMessageRequest
    {
        public string OrderNumber { get; set; }
        public DateTime? ShipDate { get; set; }
        public string ShipVia { get; set; }
        public decimal ShippingCost { get; set; }
        public string Memo { get; set; }
        /// <summary>
        /// Not created by any constructor, so it is null until assigned.
        /// </summary>
        public List<TransferOutDetailModel> TransferOutDetails { get; set; }
    }
}
