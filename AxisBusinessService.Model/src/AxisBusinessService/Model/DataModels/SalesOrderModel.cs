/*
 * Holds one sales order: its header data, separate bill-to and ship-to contact blocks, shipping
 * details, tax settings, totals and lock fields. The constructor creates the detail and tax-type
 * lists, so a new order starts with two empty collections instead of nulls. Most customer,
 * employee and address links are nullable identifiers, so an order can exist without a linked
 * customer or shipping party.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Model.DataModels
{
    public class SalesOrderModel : BaseModel
    {
        /// <summary>
        /// Both lists start empty. Because the setters are public, a caller can later replace
        /// either list, including with null.
        /// </summary>
        public SalesOrderModel()
        {
            SalesOrderDetails = new List<SalesOrderDetailModel>();
            SalesOrderTaxType = new List<SalesOrderTaxTypeModel>();
        }
        public List<SalesOrderDetailModel> SalesOrderDetails { get; set; }
        public string SalesOrderNumber { get; set; }
        public DateTime SalesOrderDate { get; set; }
        /// <summary>
        /// EmployeeID and the Employee object are separate members, and nothing here keeps them in
        /// step.
        /// </summary>
        public int? EmployeeID { get; set; }
        public int? CustomerID { get; set; }
        /// <summary>
        /// ExternalCustomerID is a long and pairs with ExternalSource. It is separate from the int
        /// CustomerID.
        /// </summary>
        public long? ExternalCustomerID { get; set; }
        public string ExternalSource { get; set; }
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
        /// <summary>
        /// The ship-to block mirrors the bill-to block and adds transfer agent and FFL fields.
        /// </summary>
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
        public int? ShipToTransferAgentID { get; set; }
        public string ShipToTransferAgent { get; set; }
        public string ShipToFFL { get; set; }
        public string ShipToEmailAddr { get; set; }
        public string ShipToPhoneNumber { get; set; }
        public DateTime? ShipDate { get; set; }
        public string TrackingNumber { get; set; }
        public string ShipVia { get; set; }
        /// <summary>
        /// ShippingCost and TotalTax are nullable, so null means not set, which differs from zero.
        /// ProductTotal and ProductTaxTotal below are plain decimals that default to 0.
        /// </summary>
        public decimal? ShippingCost { get; set; }
        public decimal? TotalTax { get; set; }
        public string Notes { get; set; }
        public Enums.SalesOrderEnums.EnumSalesOrderStatus OrderStatus { get; set; }
        public Enums.SalesOrderEnums.EnumSalesOrderType OrderType { get; set; }
        public DateTime? CompletedDateTime { get; set; }
        public EmployeeModel Employee { get; set; }
        /// <summary>
        /// Customer name, email and phone are stored on the order itself, next to the CustomerID
        /// link.
        /// </summary>
        public string CustomerFirstName { get; set; }
        public string CustomerLastName { get; set; }
        public string CustomerMiddleName { get; set; }
        public string CustomerEmailAddr { get; set; }
        public string CustomerPhoneNumber { get; set; }
        public string CustomerPO { get; set; }
        public Enums.SalesOrderEnums.EnumSalesOrderTaxType TaxType { get; set; }
        public List<SalesOrderTaxTypeModel> SalesOrderTaxType { get; set; }
        public decimal ProductTotal { get; set; }
        public decimal ProductTaxTotal { get; set; }
        public int? PaymentTypeID { get; set; }
        public int? MembershipID { get; set; }
        /// <summary>
        /// LockedBy, LockKey and LockTime are plain values here; this class applies no locking
        /// rule.
        /// </summary>
        public string LockedBy { get; set; }
        public string LockKey { get; set; }
        public DateTime? LockTime { get; set; }
        public long? TransactionID { get; set; }
        /// <summary>
        /// DataSyncKey is a non-nullable Guid, so a new order holds Guid.Empty until one is
        /// assigned.
        /// </summary>
        public Guid DataSyncKey { get; set; }
        public string StoreNumber { get; set; }
        public bool Prepaid { get; set; }
    }
}
