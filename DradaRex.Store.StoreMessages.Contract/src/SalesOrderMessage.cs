/*
 * Order-related messages and their detail rows. SalesOrderMessage has SalesOrderDetail lines,
 * CentralizedPurchaseOrderMessage and TransferOutMessage derive from
 * AxisStoreToSpecificStoreOutboundMessage, and SerialUpcMessage carries a single UPC with a flag.
 * None of these types define constructors, so every detail list is null until a caller assigns it.
 * None of them override ToString.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    /// <summary>
    /// Quantities and price are nullable, so an unset value reads as null rather than 0. The
    /// matching fields in CentralizedPurchaseOrderDetail and TransferOutDetail are not nullable.
    /// </summary>
    public class SalesOrderDetail
    {
        public string ProductUpc { get; set; }
        public int? QtyOrdered { get; set; }
        public int? QtyShipped { get; set; }
        public decimal? PriceCharged { get; set; }
        public bool Active { get; set; }
    }

    /// <summary>
    /// Outbound message carrying one product UPC with an Active flag.
    /// </summary>
    public class SerialUpcMessage : AxisStoreDistributableOutboundMessage
    {
        public string ProductUpc { get; set; }
        public bool Active { get; set; }
    }

    public class CentralizedPurchaseOrderMessage : AxisStoreToSpecificStoreOutboundMessage
    {
        public string OrderNumber { get; set; }
        public DateTime? ShipDate { get; set; }
        public string ShipVia { get; set; }
        public string Terms { get; set; }
        public string VendorName { get; set; }
        public string VendorFfl { get; set; }
        /// <summary>
        /// Vendor address and phone reuse the AddressData and PhoneData shapes, including their own
        /// Guid and Active fields.
        /// </summary>
        public AddressData VendorAddress { get; set; }
        public PhoneData VendorPhone { get; set; }
        public List<CentralizedPurchaseOrderDetail> CentralizedPurchaseOrderDetails { get; set; }
    }

    public class CentralizedPurchaseOrderDetail
    {
        public string ProductUpc { get; set; }
        public int QtyOrdered { get; set; }
        public decimal Cost { get; set; }
    }

    /// <summary>
    /// Holds one serialized item per entry, with descriptive text fields and an optional cost. It
    /// shares ProductUpc with TransferOutDetail lines, but no key in these types joins the two
    /// directly.
    /// </summary>
    public class TransferOutSerialDetail
    {
        public string ProductUpc { get; set; }
        public string SerialNumber { get; set; }
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string Importer { get; set; }
        public string GaugeCaliber { get; set; }
        public string TypeOfAction { get; set; }
        public string BarrelLength { get; set; }
        public decimal? Cost { get; set; }
    }

    /// <summary>
    /// Quantities and amounts are not nullable, so unset ones read as 0.
    /// </summary>
    public class TransferOutDetail
    {
        public string ProductUpc { get; set; }
        public int QtyOrdered { get; set; }
        public int QtyShipped { get; set; }
        public decimal Price { get; set; }
        public decimal Cost { get; set; }
    }

    public class TransferOutMessage : AxisStoreToSpecificStoreOutboundMessage
    {
        public string OrderNumber { get; set; }
        public DateTime? ShipDate { get; set; }
        public string ShipVia { get; set; }
        public decimal ShippingCost { get; set; }
        public string Memo { get; set; }
        public bool IsRetry { get; set; }

        public List<TransferOutDetail> TransferOutDetails { get; set; }
        public List<TransferOutSerialDetail> TransferOutSerialDetails { get; set; }
    }

    public class SalesOrderMessage : AxisStoreOutboundMessage
    {
        public Guid SalesOrderId { get; set; }
        public string SalesOrderNumber { get; set; }
        public DateTime SalesOrderDate { get; set; }
        public string TrackingNumber { get; set; }
        public byte OrderStatus { get; set; }
        public bool Active { get; set; }
        public bool Prepaid { get; set; }
        public string BillToTaxId { get; set; }
        public string ShipToFederalFirearmLicense { get; set; }
        public string ShipToTransferAgent { get; set; }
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
        /// Three separate optional customer links; any of them may be null independently of the
        /// others.
        /// </summary>
        public Guid? CustomerId { get; set; }
        public Guid? BillToCustomerId { get; set; }
        public Guid? ShipToCustomerId { get; set; }
        public List<SalesOrderDetail> SalesOrderDetails { get; set; }
    }
}
