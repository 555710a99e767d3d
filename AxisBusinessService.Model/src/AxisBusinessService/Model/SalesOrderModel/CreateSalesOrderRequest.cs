/*
 * Carries everything needed to create a sales order: header values, separate bill-to, ship-to and
 * customer contact blocks, shipping details, status, type and payment links, with the detail lines
 * inherited from the base class. Nearly every value is nullable or a string, so a caller can leave
 * it unset. Only OrderStatus, OrderType and Prepaid always hold a value, defaulting to zero and
 * false.
 */
using System.Collections.Generic;
using AxisBusinessService.Model.Enums;
using System;
using static AxisBusinessService.Model.Enums.SalesOrderEnums;

namespace AxisBusinessService.Model.SalesOrderModel
{
    public class CreateSalesOrderRequest : SalesOrderRequestBase
    {
        public CreateSalesOrderRequest()
        {
            CreateSalesOrderDetailInfoList = new List<CreateSalesOrderDetailInfo>();
        }

        public string SalesOrderNumber { get; set; }
        public DateTime? SalesOrderDate { get; set; }
        public int? EmployeeID { get; set; }
        public long? ExternalCustomerID { get; set; }
        public string ExternalSource { get; set; }
        public int? CustomerID { get; set; }
        public int? BillToCustomerID { get; set; }
        public string BillToFirstName { get; set; }
        public string BillToMiddleName { get; set; }
        public string BillToLastName { get; set; }
        public string BillToAddr1 { get; set; }
        public string BillToAddr2 { get; set; }
        public string BillToAddrCity { get; set; }
        public string BillToAddrState { get; set; }
        public string BillToAddrCountry { get; set; }
        public string BillToAddrZip { get; set; }
        public string BillToTaxID { get; set; }
        public string BillToEmailAddr { get; set; }
        public string BillToPhoneNumber { get; set; }
        public int? ShipToCustomerID { get; set; }
        public string ShipToFirstName { get; set; }
        public string ShipToMiddleName { get; set; }
        public string ShipToLastName { get; set; }
        public string ShipToAddr1 { get; set; }
        public string ShipToAddr2 { get; set; }
        public string ShipToAddrCity { get; set; }
        public string ShipToAddrState { get; set; }
        public string ShipToAddrCountry { get; set; }
        public string ShipToAddrZip { get; set; }
        /// <summary>
        /// Besides the address, the ship-to block can name a transfer agent by id and by name, and
        /// carry an FFL value.
        /// </summary>
        public int? ShipToTransferAgentID { get; set; }
        public string ShipToTransferAgent { get; set; }
        public string ShipToFFL { get; set; }
        public string ShipToEmailAddr { get; set; }
        public string ShipToPhoneNumber { get; set; }
        public DateTime? ShipDate { get; set; }
        public string TrackingNumber { get; set; }
        public string ShipVia { get; set; }
        /// <summary>
        /// Nullable, so an unset shipping cost stays distinct from a cost of zero, and the same
        /// holds for TotalTax.
        /// </summary>
        public decimal? ShippingCost { get; set; }
        public decimal? TotalTax { get; set; }
        public string Notes { get; set; }
        public EnumSalesOrderStatus OrderStatus { get; set; }
        public EnumSalesOrderType OrderType { get; set; }
        public DateTime? CompletedDateTime { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMiddleName { get; set; }
        public string CustomerEmailAddr { get; set; }
        public string CustomerPhoneNumber { get; set; }
        public string CustomerPO { get; set; }
        /// <summary>
        /// Optional link to a transaction; PaymentTypeId may likewise be null.
        /// </summary>
        public long? TransactionID { get; set; }
        public int? PaymentTypeId { get; set; }
        /// <summary>
        /// Stays null when unset rather than becoming Guid.Empty.
        /// </summary>
        public Guid? DataSyncKey { get; set; }
        public bool Prepaid { get; set; }
    }
}
