/*
 * Holds a purchase order header: vendor, employee, terms, dates, bill-to address, estimated
 * discount and shipping amounts, receiving and invoicing state, plus its detail lines. The order
 * type is stored as the short PurchaseOrderTypeId and exposed as an enum through
 * PurchaseOrderType, which converts in both directions. The constructor sets an empty detail list.
 */
namespace AxisBusinessService.Model.DataModels
{
    using System;
    using System.Collections.Generic;
    using Enums;

    /// <summary>
    /// Purchase Order Model concrete class
    /// </summary>
    public class PurchaseOrderModel : BaseModel
    {

        public PurchaseOrderModel()
        {
            PurchaseOrderDetails = new List<PurchaseOrderDetailModel>();
        }

        public string PurchaseOrderNumber { get; set; }

        /// <summary>
        /// VendorId is an int here, while the detail lines and ProductVendorModel use long.
        /// </summary>
        public int VendorId { get; set; }

        public int EmployeeId { get; set; }

        public string Terms { get; set; }

        public DateTime? PurchaseOrderDate { get; set; }

        public int ShipToStoreId { get; set; }

        public string ShipVia { get; set; }

        public string ShippingAccount { get; set; }

        /// <summary>
        /// Unlike the other dates, ShipDate is not nullable, so an unset value is
        /// DateTime.MinValue.
        /// </summary>
        public DateTime ShipDate { get; set; }

        public DateTime? Emailed { get; set; }

        public DateTime? Faxed { get; set; }

        public DateTime? OtherTrx { get; set; }

        public string VendorOrderNo { get; set; }

        public string BillToName { get; set; }

        public string BillToAddr1 { get; set; }

        public string BillToAddr2 { get; set; }

        public string BillToAddrCity { get; set; }

        public string BillToAddrState { get; set; }

        public string BillToAddrCountry { get; set; }

        public string BillToAddrZip { get; set; }

        public decimal? EstimatedUnAppliedDiscountAmount { get; set; }

        public decimal? EstimatedShippingAmount { get; set; }

        /// <summary>
        /// The getter turns the stored id into text and parses it back as the enum. For a numeric
        /// string, Enum.TryParse returns that numeric value even when no member is named for it;
        /// should parsing fail, parsedValue is 0.
        /// </summary>
        public Axis.Shared.Common.Enums.PurchaseOrderType PurchaseOrderType
        {
            get
            {
                Axis.Shared.Common.Enums.PurchaseOrderType parsedValue;
                Enum.TryParse(PurchaseOrderTypeId.ToString(), out parsedValue);
                return parsedValue;
            }

            set
            {
                // Writes only PurchaseOrderTypeId, so a change through either property is seen by
                // the other.
                PurchaseOrderTypeId = (short)value;
            }
        }

        public int? StandardTermId { get; set; }

        public bool? IsFullyReceived { get; set; }

        public DateTime? LastDateReceived { get; set; }

        public bool? IsFullyInvoiced { get; set; }

        public string ReceivingMemo { get; set; }

        public DateTime? CancellationDate { get; set; }

        public bool? IgnoreQtyOnOrder { get; set; }

        public string EmployeeLastName { get; set; }

        /// <summary>
        /// Never null after construction unless reassigned. Each line carries its own
        /// PurchaseOrderId and VendorId, which nothing here keeps in step with this header.
        /// </summary>
        public List<PurchaseOrderDetailModel> PurchaseOrderDetails { get; set; }

        public AxisConstantLibrary.PurchaseOrderReceivedStatus ReceivedStatus { get; set; }

        public VendorModel Vendor { get; set; }

        public long VendorInvoiceId { get; set; }

        public DateTime? AcquisitionDate { get; set; }

        public short PurchaseOrderTypeId { get; set; }

        public int UpdateUserID { get; set; }

        public string UpdateUserName { get; set; }

        public string VendorName { get; set; }

        public EnumZenlaNexStage ZenlaNexStage { get; set; }

        public DateTime? AcknowledgmentDate { get; set; }

        public DateTime? ASNDate { get; set; }

        public string ZenlaNexPurchaseOrderNumber { get; set; }

        public string StandardTermName { get; set; }

        public long? GearfireRecordId { get; set; }
    }
}
