/*
 * Holds one receiving log entry: its key, optional purchase order and vendor invoice keys,
 * timestamp, machine name and employee key, plus overridable properties for the related objects.
 */
namespace TALLARIO.DataLayer
{
    public class ReceivingActivityLog : DataLayerBase
    {
        private long _ReceivingActivityLogID;
        /// <summary>
        /// Nullable, so an entry may carry no purchase order, and likewise no vendor invoice.
        /// </summary>
        private System.Nullable<long> _PurchaseOrderID;
        private System.Nullable<long> _VendorInvoiceID;
        private System.DateTime _TimeStamp;
        private int _EmployeeID;

        private Employee _Employee;
        private PurchaseOrder _PurchaseOrder;
        private VendorInvoice _VendorInvoice;
        
        /// <summary>
        /// Reads and writes ReceivingActivityLogID, so both names share one stored value.
        /// </summary>
        public long Id
        {
            get { return ReceivingActivityLogID; }
            set { ReceivingActivityLogID = value; }
        }
        public long ReceivingActivityLogID { get => _ReceivingActivityLogID; set => _ReceivingActivityLogID = value; }
        public long? PurchaseOrderID { get => _PurchaseOrderID; set => _PurchaseOrderID = value; }
        public long? VendorInvoiceID { get => _VendorInvoiceID; set => _VendorInvoiceID = value; }
        public System.DateTime TimeStamp { get => _TimeStamp; set => _TimeStamp = value; }
        /// <summary>
        /// Starts non-null, so MachineName is never null unless null is assigned.
        /// </summary>
        private string _MachineName = string.Empty;
        public string MachineName { get => _MachineName; set => _MachineName = value; }
        public int EmployeeID { get => _EmployeeID; set => _EmployeeID = value; }

        /// <summary>
        /// These objects are stored apart from the ID fields; setting one leaves EmployeeID,
        /// PurchaseOrderID and VendorInvoiceID unchanged here.
        /// </summary>
        public virtual Employee Employee { get => _Employee; set => _Employee = value; }
        public virtual PurchaseOrder PurchaseOrder { get => _PurchaseOrder; set => _PurchaseOrder = value; }
        public virtual VendorInvoice VendorInvoice { get => _VendorInvoice; set => _VendorInvoice = value; }
    }
}
