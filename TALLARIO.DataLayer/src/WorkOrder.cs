/*
 * Holds one work order for a customer: its dates, description, completion and delivery state,
 * shipping details, the gunsmith firearm records it concerns, the email last sent about it and the
 * edit lock taken by a workstation. Every setter stores its value and raises PropertyChanged with
 * the property's name, and the detail and payment collections are created empty on first read.
 * TaxAmount is worked out on each read from the taxes of the active detail lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Each setter assigns and raises PropertyChanged without comparing against the old value, so
    /// assigning the same value again still notifies every handler; the three lazily created
    /// collections raise nothing when their getters create them.
    /// </summary>
    public class WorkOrder : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// Stays 0 until a key is assigned; WorkOrderPayment's descriptions leave the ID out of
        /// their text while this is 0.
        /// </summary>
        private long _WorkOrderID;
        private int _CompanyID;
        private int _StoreID;
        private int _CustomerID;
        private int _EmployeeID;
        /// <summary>
        /// Not nullable, so an order whose date was never assigned reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime _WorkOrderDate;
        private DateTime _WorkOrderDueDate;
        /// <summary>
        /// String fields start as string.Empty so a new order reads as empty text, but the setters
        /// accept null and will store it.
        /// </summary>
        private string _WorkDescription = string.Empty;
        /// <summary>
        /// The completed flag and CompletedDate are stored separately; nothing in this class sets
        /// one when the other changes, so callers must keep them in step.
        /// </summary>
        private bool _WorkOrderCompleted;
        private DateTime? _CompletedDate;
        /// <summary>
        /// Same pairing as completion: WorkOrderDelivered and WorkOrderDeliveredDate are
        /// independent fields kept consistent only by callers.
        /// </summary>
        private bool _WorkOrderDelivered;
        private DateTime? _WorkOrderDeliveredDate;
        private DateTime? _ShipDate;
        private string _ShipVia = string.Empty;
        private string _TrackingNumber = string.Empty;
        /// <summary>
        /// Nullable, so "no shipping charge" (null) stays distinct from a charge of 0.
        /// </summary>
        private decimal? _ShippingCost;
        /// <summary>
        /// Key of the firearm taken in for this work order (GunsmithFirearmInventory); null for
        /// work that is not on a firearm.
        /// </summary>
        private int? _GunsmithFirearmID;
        /// <summary>
        /// Key of the record made when the firearm came back from an outside repairer
        /// (GunsmithFirearmInventory1); callers prefer it over GunsmithFirearmID when both are set.
        /// </summary>
        private int? _ReturnGunsmithFirearmID;
        /// <summary>
        /// Key that pairs with the EmailSent reference below; assigning one does not update the
        /// other here.
        /// </summary>
        private int? _EmailSentID;
        /// <summary>
        /// An empty LockKey means no workstation holds the edit lock; LockTime and LockedBy
        /// describe the current holder.
        /// </summary>
        private string _LockKey = string.Empty;
        private DateTime? _LockTime;
        private string _LockedBy = string.Empty;
        /// <summary>
        /// The three Update fields hold whatever the caller assigns; no setter here stamps them
        /// automatically.
        /// </summary>
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// This flag belongs to the order itself; TaxAmount filters detail lines by their own
        /// Active flag, not by this one.
        /// </summary>
        private bool _Active;
        private Customer _Customer;
        private Employee _Employee;
        private EmailSent _EmailSent;
        /// <summary>
        /// Reference that pairs with GunsmithFirearmID; GunsmithFirearmInventory1 below pairs with
        /// ReturnGunsmithFirearmID, both of the same type.
        /// </summary>
        private GunsmithFirearmInventory _GunsmithFirearmInventory;
        private GunsmithFirearmInventory _GunsmithFirearmInventory1;
        /// <summary>
        /// Collection fields stay null until a getter creates an empty set or a setter assigns one.
        /// </summary>
        private ICollection<WorkOrderDetail> _WorkOrderDetails;
        private ICollection<WorkOrderPayment> _WorkOrderPayments;
        private ICollection<ExternalWorkOrder> _ExternalWorkOrders;

        #endregion

        /// <summary>
        /// Leaves every collection null; the getters create them on demand, so this constructor
        /// needs no work.
        /// </summary>
        public WorkOrder() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public long WorkOrderID
        {
            get { return _WorkOrderID; }
            set { _WorkOrderID = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderID")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        public int CustomerID
        {
            get { return _CustomerID; }
            set { _CustomerID = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerID")); }
        }
        public int EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID")); }
        }
        public DateTime WorkOrderDate
        {
            get { return _WorkOrderDate; }
            set { _WorkOrderDate = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDate")); }
        }
        public DateTime WorkOrderDueDate
        {
            get { return _WorkOrderDueDate; }
            set { _WorkOrderDueDate = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDueDate")); }
        }
        public string WorkDescription
        {
            get { return _WorkDescription; }
            set { _WorkDescription = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkDescription")); }
        }
        public bool WorkOrderCompleted
        {
            get { return _WorkOrderCompleted; }
            set { _WorkOrderCompleted = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderCompleted")); }
        }
        public DateTime? CompletedDate
        {
            get { return _CompletedDate; }
            set { _CompletedDate = value; OnPropertyChanged(new PropertyChangedEventArgs("CompletedDate")); }
        }
        public bool WorkOrderDelivered
        {
            get { return _WorkOrderDelivered; }
            set { _WorkOrderDelivered = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDelivered")); }
        }
        public DateTime? WorkOrderDeliveredDate
        {
            get { return _WorkOrderDeliveredDate; }
            set { _WorkOrderDeliveredDate = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDeliveredDate")); }
        }
        public DateTime? ShipDate
        {
            get { return _ShipDate; }
            set { _ShipDate = value; OnPropertyChanged(new PropertyChangedEventArgs("ShipDate")); }
        }
        public string ShipVia
        {
            get { return _ShipVia; }
            set { _ShipVia = value; OnPropertyChanged(new PropertyChangedEventArgs("ShipVia")); }
        }
        public string TrackingNumber
        {
            get { return _TrackingNumber; }
            set { _TrackingNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("TrackingNumber")); }
        }
        public decimal? ShippingCost
        {
            get { return _ShippingCost; }
            set { _ShippingCost = value; OnPropertyChanged(new PropertyChangedEventArgs("ShippingCost")); }
        }
        public int? GunsmithFirearmID
        {
            get { return _GunsmithFirearmID; }
            set { _GunsmithFirearmID = value; OnPropertyChanged(new PropertyChangedEventArgs("GunsmithFirearmID")); }
        }
        public int? ReturnGunsmithFirearmID
        {
            get { return _ReturnGunsmithFirearmID; }
            set { _ReturnGunsmithFirearmID = value; OnPropertyChanged(new PropertyChangedEventArgs("ReturnGunsmithFirearmID")); }
        }
        public int? EmailSentID
        {
            get { return _EmailSentID; }
            set { _EmailSentID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailSentID")); }
        }
        public string LockKey
        {
            get { return _LockKey; }
            set { _LockKey = value; OnPropertyChanged(new PropertyChangedEventArgs("LockKey")); }
        }
        public DateTime? LockTime
        {
            get { return _LockTime; }
            set { _LockTime = value; OnPropertyChanged(new PropertyChangedEventArgs("LockTime")); }
        }
        public string LockedBy
        {
            get { return _LockedBy; }
            set { _LockedBy = value; OnPropertyChanged(new PropertyChangedEventArgs("LockedBy")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        public virtual Customer Customer
        {
            get { return _Customer; }
            set { _Customer = value; OnPropertyChanged(new PropertyChangedEventArgs("Customer")); }
        }
        public virtual Employee Employee
        {
            get { return _Employee; }
            set { _Employee = value; OnPropertyChanged(new PropertyChangedEventArgs("Employee")); }
        }
        public virtual EmailSent EmailSent
        {
            get { return _EmailSent; }
            set { _EmailSent = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailSent")); }
        }
        public virtual GunsmithFirearmInventory GunsmithFirearmInventory
        {
            get { return _GunsmithFirearmInventory; }
            set { _GunsmithFirearmInventory = value; OnPropertyChanged(new PropertyChangedEventArgs("GunsmithFirearmInventory")); }
        }
        public virtual GunsmithFirearmInventory GunsmithFirearmInventory1
        {
            get { return _GunsmithFirearmInventory1; }
            set { _GunsmithFirearmInventory1 = value; OnPropertyChanged(new PropertyChangedEventArgs("GunsmithFirearmInventory1")); }
        }
        /// <summary>
        /// Callers can Add to this without a null check; if the setter stores null, the next read
        /// silently replaces it with a new empty set.
        /// </summary>
        public virtual ICollection<WorkOrderDetail> WorkOrderDetails
        {
            get
            {
                if (_WorkOrderDetails == null)
                {
                    // Created here without raising PropertyChanged, so a binding watching
                    // WorkOrderDetails is not told about this first empty set.
                    _WorkOrderDetails = new HashSet<WorkOrderDetail>();
                }
                return _WorkOrderDetails;
            }
            // Replacing the whole collection raises PropertyChanged; later Add or Remove calls on
            // the set do not, since HashSet raises no change events.
            set { _WorkOrderDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDetails")); }
        }
        /// <summary>
        /// Same lazy creation as WorkOrderDetails: a read never returns null, and a stored null is
        /// swapped for a new empty set.
        /// </summary>
        public virtual ICollection<WorkOrderPayment> WorkOrderPayments
        {
            get
            {
                if (_WorkOrderPayments == null)
                {
                    _WorkOrderPayments = new HashSet<WorkOrderPayment>();
                }
                return _WorkOrderPayments;
            }
            set { _WorkOrderPayments = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderPayments")); }
        }
        /// <summary>
        /// Same lazy creation as the other two collections; reading it on a fresh order gives an
        /// empty set, never null.
        /// </summary>
        public virtual ICollection<ExternalWorkOrder> ExternalWorkOrders
        {
            get
            {
                if (_ExternalWorkOrders == null)
                {
                    _ExternalWorkOrders = new HashSet<ExternalWorkOrder>();
                }
                return _ExternalWorkOrders;
            }
            set { _ExternalWorkOrders = value; OnPropertyChanged(new PropertyChangedEventArgs("ExternalWorkOrders")); }
        }

        #endregion

        /// <summary>
        /// Sum of the tax rows of the active detail lines, rounded once to cents; a work order
        /// with no active lines gives 0. Shipping is not taxed here.
        /// </summary>
        public decimal TaxAmount
        {
            // Worked out anew on every read and never stored; reading it on a new order creates an
            // empty WorkOrderDetails set and returns 0.
            get
            {
                // Rounds the total, not each line, using Math.Round's default round-half-to-even.
                // Two active lines taxed 0.125 each sum to 0.25, which stays 0.25; rounding each
                // line first would give 0.12 + 0.12 = 0.24. A single total of 0.125 rounds to
                // 0.12, not 0.13. A line with no tax rows adds 0.
                return Math.Round(WorkOrderDetails.Where(wod => wod.Active).Sum(wod => wod.WorkOrderDetailTaxes.Sum(wodt => wodt.TaxAmount)), 2);
            }
        }
    }
}
