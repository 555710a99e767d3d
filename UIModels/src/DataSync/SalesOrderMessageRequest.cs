/*
 * Sales order header: number, date, status code, tracking, prepaid flag, a flattened ship-to
 * address and contact, shipping cost, tax, notes, three optional customer links and a list of
 * lines.
 */
using System;
using System.Collections.Generic;

namespace UIModels.DataSync
{
    public class SalesOrderMessageRequest
    {
        public SalesOrderMessageRequest()
        {
            // Lines start as an empty list, so an order with no details still has a list to
            // iterate.
            SalesOrderDetails = new List<SalesOrderDetailMessageRequest>();
        }

        public Guid SalesOrderId { get; set; }
        public string SalesOrderNumber { get; set; }
        public DateTime SalesOrderDate { get; set; }
        public string TrackingNumber { get; set; }
        /// <summary>
        /// Status kept as a raw byte code; this class defines no meaning for the values.
        /// </summary>
        public byte OrderStatus { get; set; }
        public bool Active { get; set; }
        public bool Prepaid { get; set; }
        public string BillToTaxId { get; set; }
        public string ShipToFederalFirearmLicense { get; set; }
        public string ShipToTransferAgent { get; set; }
        /// <summary>
        /// The ship-to address is stored as separate strings rather than an AddressModel.
        /// </summary>
        public string ShipToAddr1 { get; set; }
        public string ShipToAddr2 { get; set; }
        public string ShipToAddrCity { get; set; }
        public string ShipToAddrState { get; set; }
        public string ShipToAddrCountry { get; set; }
        public string ShipToAddrZip { get; set; }
        public string ShipToEmailAddr { get; set; }
        public string ShipToPhoneNumber { get; set; }
        public DateTime? ShipDate { get; set; }
        public string Notes { get; set; }
        public decimal ShippingCost { get; set; }
        public decimal TotalTax { get; set; }
        /// <summary>
        /// All three customer references are nullable and may differ from one another or be left
        /// unset.
        /// </summary>
        public Guid? CustomerId { get; set; }
        public Guid? BillToCustomerId { get; set; }
        public Guid? ShipToCustomerId { get; set; }
        public List<SalesOrderDetailMessageRequest> SalesOrderDetails { get; set; }
    }
}
