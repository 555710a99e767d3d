/*
 * Header of a centralized purchase order, built on BaseModel so IsUpdate turns true once Id is
 * positive. It gathers the detail lines, separate bill-to and ship-to contact blocks, shipping and
 * tax totals, status and type enums, lock fields and sync keys. It has no behavior of its own.
 */
using System;
using System.Collections.Generic;
using AxisBusinessService.Model.Enums;

namespace AxisBusinessService.Model.DataModels
{
    public class CentralizedPurchaseOrderModel : BaseModel
    {
        public CentralizedPurchaseOrderModel() { }
        /// <summary>
        /// The parameterless constructor does not create this list, so it stays null until
        /// something assigns it.
        /// </summary>
        public List<CentralizedPurchaseOrderDetailModel> CentralizedPurchaseOrderDetails { get; set; }
        public string SalesOrderNumber { get; set; }
        public DateTime SalesOrderDate { get; set; }
        public int? EmployeeID { get; set; }
        public int? CustomerID { get; set; }
        public long? ExternalCustomerID { get; set; }
        public string ExternalSource { get; set; }

        /// <summary>
        /// Bill-to block, kept apart from the ship-to block below so the two contacts and addresses
        /// can differ.
        /// </summary>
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
        /// The transfer agent is held both as a nullable id and as a display string, next to the
        /// FFL text.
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
        /// Shipping cost and total tax are nullable, unlike ProductTotal and ProductTaxTotal
        /// further down, so a missing value stays distinct from zero.
        /// </summary>
        public decimal? ShippingCost { get; set; }
        public decimal? TotalTax { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Status, type and tax type all come from the nested enums of SalesOrderEnums.
        /// </summary>
        public SalesOrderEnums.EnumSalesOrderStatus OrderStatus { get; set; }
        public SalesOrderEnums.EnumSalesOrderType OrderType { get; set; }
        public DateTime? CompletedDateTime { get; set; }
        public EmployeeModel Employee { get; set; }
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMiddleName { get; set; }
        public string CustomerEmailAddr { get; set; }
        public string CustomerPhoneNumber { get; set; }
        public string CustomerPO { get; set; } 
        public SalesOrderEnums.EnumSalesOrderTaxType TaxType { get; set; }
        public List<SalesOrderTaxTypeModel> SalesOrderTaxType { get; set; }
        public decimal ProductTotal { get; set; }
        public decimal ProductTaxTotal { get; set; }
        public int? PaymentTypeID { get; set; }
        public int? MembershipID { get; set; }
        /// <summary>
        /// Lock owner, key and nullable time sit side by side; the model itself does not check, set
        /// or clear them.
        /// </summary>
        public string LockedBy { get; set; }
        public string LockKey { get; set; }
        public DateTime? LockTime { get; set; }
        public long? TransactionID { get; set; }
        
        //Syncing
        public Guid DataSyncKey { get; set; }
        public string StoreNumber { get; set; }
    }
}
