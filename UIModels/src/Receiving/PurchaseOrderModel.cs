using System;
using System.Collections.ObjectModel;
using System.Linq;
using Axis.Shared.Common.Enums;

namespace UIModels.Receiving
{
    /// <summary>
    /// Purchase order header as the receiving, returns and merge screens show it, with its lines.
    /// </summary>
    public class PurchaseOrderModel : BaseUIModel<long>
    {
        public PurchaseOrderModel()
        {
            // Starts empty, so a new order can be enumerated before lines are added.
            PurchaseOrderDetails = new ObservableCollection<PurchaseOrderDetail>();
        }

        public long PurchaseOrderID { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string BillToName { get; set; }
        public string BillToAddr1 { get; set; }
        public string BillToAddr2 { get; set; }
        public string BillToAddrCity { get; set; }
        public string BillToAddrState { get; set; }
        public string BillToAddrZip { get; set; }
        public string BillToAddrCountry { get; set; }
        public bool? IsFullyInvoiced { get; set; }
        public bool? IsFullyReceived { get; set; }
        public DateTime? CancellationDate { get; set; }
        public int? StandardTermID { get; set; }
        public string VendorOrderNumber { get; set; }
        public string ReceivingMemo { get; set; }
        public DateTime ShipDate { get; set; }
        public DateTime? Emailed { get; set; }
        public DateTime? OtherTrx { get; set; }
        public string Terms { get; set; }
        public string ShipVia { get; set; }
        public string EmployeeLastName { get; set; }
        public int EmployeeId { get; set; }
        public DateTime? PurchaseOrderDate { get; set; }
        public bool? IgnoreQtyOnOrder { get; set; }
        public DateTime AcquisitionDate { get; set; }
        public long VendorInvoiceId { get; set; }
        public int VendorId { get; set; }
        public PurchaseOrderType POType { get; set; }

        /// <summary>
        /// Description of the order's stage at the distributor, e.g. "Acknowledged".
        /// </summary>
        public string ZenlaNexStage { get; set; }

        /// <summary>
        /// Received status as text, e.g. "In Progress".
        /// </summary>
        public string ReceivedStatusDisplay { get; set; }

        public ObservableCollection<PurchaseOrderDetail> PurchaseOrderDetails { get; set; }
        public Vendor Vendor { get; set; }
        public string UpdateUserName { get; set; }
        public string ZenlaNexPurchaseOrderNumber { get; set; }
        public long? GearfireRecordId { get; set; }

        /// <summary>
        /// Sum of the extended estimated cost of the active lines; 0 without lines.
        /// </summary>
        public decimal OrderTotal
        {
            get { return PurchaseOrderDetails?.Where(d => d.Active).Sum(d => d.ExtEstimatedCost) ?? 0; }
        }
    }
}
