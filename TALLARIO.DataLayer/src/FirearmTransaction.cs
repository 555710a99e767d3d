/*
 * Keeps one firearm transaction row in a form that reports its own changes. Scalar properties
 * mirror the row's columns and raise PropertyChanged through one private helper whenever they are
 * set. Virtual reference properties hold the parent customer, vendor, employee and transaction.
 * Collection properties hold the child firearms, consignments, gun-show records, notes and
 * gunsmith inventory. Each collection getter creates an empty HashSet on first read, so Total and
 * FirearmButtonText can enumerate them without null checks. Those two members recompute from the
 * collections on every read and never raise a notification themselves.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// The three properties marked PK form the row's key. Parents are matched on CompanyID and
    /// StoreID plus their own ID column, so those two values must agree with the linked customer,
    /// vendor, employee or transaction.
    /// </summary>
    public class FirearmTransaction : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Field initializers do all the setup: strings start as "", numbers as 0, nullable IDs as
        /// null, bools as false and dates as default(DateTime). The collection fields stay null
        /// until a getter first reads them.
        /// </summary>
        public FirearmTransaction()
        {
        }

        /// <summary>
        /// Raised only through OnPropertyChanged, and always with the name of the property that was
        /// set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check is needed because the event field is null while nothing is subscribed,
        /// and invoking it then would throw NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }

        private long _TransactionNumber;

        /// <summary>
        /// PK
        /// </summary>
        public long TransactionNumber
        {
            get
            {
                return _TransactionNumber;
            }
            set
            {
                // Every setter in this class assigns first and notifies second, with no equality
                // test. A handler that reads the property sees the new value, and assigning the
                // value it already holds still raises the event.
                _TransactionNumber = value;
                // Listeners match on this literal text, so renaming the property without editing
                // the string leaves bound listeners silently out of date.
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionNumber"));
            }
        }

        private int _CompanyID;

        /// <summary>
        /// PK
        /// </summary>
        public int CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        private int _StoreID;

        /// <summary>
        /// PK
        /// </summary>
        public int StoreID
        {
            get
            {
                return _StoreID;
            }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        private DateTime _TransactionDate;

        public DateTime TransactionDate
        {
            get
            {
                return _TransactionDate;
            }
            set
            {
                _TransactionDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionDate"));
            }
        }

        private int? _CustomerID;

        /// <summary>
        /// Null means the transaction has no customer. Setting this ID does not change the Customer
        /// reference, and setting Customer does not change this ID, because each is kept in its own
        /// field.
        /// </summary>
        public int? CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
        }

        private int? _VendorID;

        public int? VendorID
        {
            get
            {
                return _VendorID;
            }
            set
            {
                _VendorID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorID"));
            }
        }

        private int _EmployeeID;

        /// <summary>
        /// Not nullable, so every row carries an employee. The value stays 0 until it is assigned.
        /// </summary>
        public int EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                _EmployeeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID"));
            }
        }

        private String _TransactionType = String.Empty;

        /// <summary>
        /// Variable char(10)
        /// </summary>
        public String TransactionType
        {
            // Stored as free text with no check against the TranType enum. Nothing in this class
            // converts between the string and the enum.
            get
            {
                return _TransactionType;
            }
            set
            {
                _TransactionType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionType"));
            }
        }

        private int? _TransferVendorID;

        /// <summary>
        /// Kept apart from VendorID, and this class has no reference property that points at the
        /// vendor it names.
        /// </summary>
        public int? TransferVendorID
        {
            get
            {
                return _TransferVendorID;
            }
            set
            {
                _TransferVendorID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransferVendorID"));
            }
        }

        private String _TransactionStatus = String.Empty;

        /// <summary>
        /// Variable char(10)
        /// </summary>
        public String TransactionStatus
        {
            get
            {
                return _TransactionStatus;
            }
            set
            {
                _TransactionStatus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionStatus"));
            }
        }

        private long? _TransactionID;

        /// <summary>
        /// Null leaves the row without a parent Transaction. As with CustomerID, this ID and the
        /// Transaction reference are set independently.
        /// </summary>
        public long? TransactionID
        {
            get
            {
                return _TransactionID;
            }
            set
            {
                _TransactionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionID"));
            }
        }

        private String _PONumber = String.Empty;

        /// <summary>
        /// Variable char(20)
        /// </summary>
        public String PONumber
        {
            get
            {
                return _PONumber;
            }
            set
            {
                _PONumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PONumber"));
            }
        }

        private int _UpdateUserID;

        public int UpdateUserID
        {
            get
            {
                return _UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        private DateTime _UpdateDateTime;

        public DateTime UpdateDateTime
        {
            get
            {
                return _UpdateDateTime;
            }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        private String _UpdateMachineName = String.Empty;

        /// <summary>
        /// Variable char(20)
        /// </summary>
        public String UpdateMachineName
        {
            get
            {
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        private bool _Active;

        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        private ICollection<Consignment> _InboundConsignments;
        /// <summary>
        /// Child Consignments where [Consignment].[TransactionNumber] = [FirearmTransaction].[TransactionNumber]
        /// </summary>
        public virtual ICollection<Consignment> InboundConsignments
        {
            get
            {
                // Lazy creation means this getter never returns null. If the property is later set
                // to null, the next read starts a fresh empty set. The creation itself raises no
                // PropertyChanged.
                if (_InboundConsignments == null)
                {
                    _InboundConsignments = new HashSet<Consignment>();
                }
                return _InboundConsignments;
            }
            set
            {
                // Only replacing the whole collection notifies listeners. Adding or removing items
                // does not, because a HashSet raises no change events.
                _InboundConsignments = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InboundConsignments"));
            }
        }

        private ICollection<Consignment> _OutboundConsignments;
        /// <summary>
        /// Child Consignments where [Consignment].[ConsTransactionNumber] = [FirearmTransaction].[TransactionNumber]
        /// </summary>
        public virtual ICollection<Consignment> OutboundConsignments
        {
            get
            {
                if (_OutboundConsignments == null)
                {
                    _OutboundConsignments = new HashSet<Consignment>();
                }
                return _OutboundConsignments;
            }
            set
            {
                _OutboundConsignments = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutboundConsignments"));
            }
        }

        private Customer _Customer;
        /// <summary>
        /// Parent Customer pointed to by [FirearmTransaction].([CompanyID], [StoreID], [CustomerID]) -> [Customer].([CompanyID], [StoreID], [CustomerID])
        /// </summary>
        public virtual Customer Customer
        {
            get
            {
                // This reference is returned exactly as it was last set. It is not looked up from
                // CompanyID, StoreID and CustomerID here.
                return _Customer;
            }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }

        private Employee _Employee;
        /// <summary>
        /// Parent Employee pointed to by [FirearmTransaction].([EmployeeID], [CompanyID], [StoreID]) -> [Employee].([EmployeeID], [CompanyID], [StoreID])
        /// </summary>
        public virtual Employee Employee
        {
            get
            {
                // EmployeeID and this reference are separate fields, so a maintainer who sets one
                // must also set the other to keep them in step.
                return _Employee;
            }
            set
            {
                _Employee = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
            }
        }

        private Transaction _Transaction;
        /// <summary>
        /// Parent Transaction pointed to by [FirearmTransaction].([CompanyID], [StoreID], [TransactionID]) -> [Transaction].([CompanyID], [StoreID], [TransactionID])
        /// </summary>
        public virtual Transaction Transaction
        {
            get
            {
                return _Transaction;
            }
            set
            {
                _Transaction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Transaction"));
            }
        }

        private Vendor _Vendor;
        /// <summary>
        /// Parent Vendor pointed to by [FirearmTransaction].([CompanyID], [StoreID], [VendorID]) -> [Vendor].([CompanyID], [StoreID], [VendorID])
        /// </summary>
        public virtual Vendor Vendor
        {
            get
            {
                return _Vendor;
            }
            set
            {
                _Vendor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vendor"));
            }
        }

        private ICollection<FirearmTransactionGunShow> _FirearmTransactionGunShows;
        /// <summary>
        /// Child FirearmTransactionGunShows where [FirearmTransactionGunShow].[TransactionNumber] = [FirearmTransaction].[TransactionNumber]
        /// </summary>
        public virtual ICollection<FirearmTransactionGunShow> FirearmTransactionGunShows
        {
            get
            {
                if (_FirearmTransactionGunShows == null)
                {
                    _FirearmTransactionGunShows = new HashSet<FirearmTransactionGunShow>();
                }
                return _FirearmTransactionGunShows;
            }
            set
            {
                _FirearmTransactionGunShows = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmTransactionGunShows"));
            }
        }

        private ICollection<FirearmTransactionNote> _FirearmTransactionNotes;
        /// <summary>
        /// Child FirearmTransactionNotes where [FirearmTransactionNote].[TransactionNumber] = [FirearmTransaction].[TransactionNumber]
        /// </summary>
        public virtual ICollection<FirearmTransactionNote> FirearmTransactionNotes
        {
            get
            {
                if (_FirearmTransactionNotes == null)
                {
                    _FirearmTransactionNotes = new HashSet<FirearmTransactionNote>();
                }
                return _FirearmTransactionNotes;
            }
            set
            {
                _FirearmTransactionNotes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmTransactionNotes"));
            }
        }

        private ICollection<GunsmithFirearmInventory> _GunsmithFirearmInventories;
        /// <summary>
        /// Child GunsmithFirearmInventories where [GunsmithFirearmInventory].[GunsmithInvTransactionNumber] = [FirearmTransaction].[TransactionNumber]
        /// </summary>
        public virtual ICollection<GunsmithFirearmInventory> GunsmithFirearmInventories
        {
            get
            {
                if (_GunsmithFirearmInventories == null)
                {
                    _GunsmithFirearmInventories = new HashSet<GunsmithFirearmInventory>();
                }
                return _GunsmithFirearmInventories;
            }
            set
            {
                _GunsmithFirearmInventories = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunsmithFirearmInventories"));
            }
        }

        private ICollection<GunsmithFirearmInventory> _GunsmithFirearmInventories1;
        /// <summary>
        /// Child GunsmithFirearmInventories where [GunsmithFirearmInventory].[GunsmithOutTransactionNumber] = [FirearmTransaction].[TransactionNumber]
        /// </summary>
        public virtual ICollection<GunsmithFirearmInventory> GunsmithFirearmInventories1
        {
            get
            {
                if (_GunsmithFirearmInventories1 == null)
                {
                    _GunsmithFirearmInventories1 = new HashSet<GunsmithFirearmInventory>();
                }
                return _GunsmithFirearmInventories1;
            }
            set
            {
                _GunsmithFirearmInventories1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunsmithFirearmInventories1"));
            }
        }

        private ICollection<InboundFirearm> _InboundFirearms;
        /// <summary>
        /// Child InboundFirearms where [InboundFirearm].[TransactionNumber] = [FirearmTransaction].[TransactionNumber]
        /// </summary>
        public virtual ICollection<InboundFirearm> InboundFirearms
        {
            get
            {
                if (_InboundFirearms == null)
                {
                    _InboundFirearms = new HashSet<InboundFirearm>();
                }
                return _InboundFirearms;
            }
            set
            {
                _InboundFirearms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InboundFirearms"));
            }
        }

        private ICollection<OutboundFirearm> _OutboundFirearms;
        /// <summary>
        /// Child OutboundFirearms where [OutboundFirearm].[TransactionNumber] = [FirearmTransaction].[TransactionNumber]
        /// </summary>
        public virtual ICollection<OutboundFirearm> OutboundFirearms
        {
            get
            {
                if (_OutboundFirearms == null)
                {
                    _OutboundFirearms = new HashSet<OutboundFirearm>();
                }
                return _OutboundFirearms;
            }
            set
            {
                _OutboundFirearms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearms"));
            }
        }

        /// <summary>
        /// OutboundFirearms less InboundFirearms.
        /// </summary>
        public decimal Total
        {
            get
            {
                // An empty collection sums to 0. For example, outbound prices of 500 and 300 and
                // one inbound charge of 200 give a Total of 600. The result goes negative when
                // inbound charges exceed outbound prices, and is recomputed on every read.
                return OutboundFirearms.Sum(outbound => outbound.Price) - InboundFirearms.Sum(inbound => inbound.TransDetInfoPriceCharged);
            }
        }

        /// <summary>
        /// An auto-property that raises no PropertyChanged, unlike the other settable members here.
        /// </summary>
        public bool IsVoided { get; set; }

        public string FirearmButtonText
        {
            get
            {
                // Any outbound firearm with at least one WaitingPeriodDetails entry turns the text
                // into "Transfer All". No outbound firearms, or none with such entries, gives
                // "Move to Register".
                if (!OutboundFirearms.Any(o => o.WaitingPeriodDetails.Any()))
                    return "Move to Register";
                return "Transfer All";
            }
        }

        public string FirearmTransactionCancelHoverText
        {
            get
            {
                // A fixed text that does not depend on the transaction's state or amounts.
                return "Transaction will be cancelled and any money paid will be returned to the customer";
            }
        }

        public string FirearmTransactionCancelText
        {
            get
            {
                return "Cancel Transaction";
            }
        }

        /// <summary>
        /// The members have no explicit values, so default(TranType) is PURCHASE and not NONE.
        /// Reordering the members changes the number each one stands for.
        /// </summary>
        public enum TranType
        {
            /// <summary>
            /// Every member name here is ten characters or fewer.
            /// </summary>
            PURCHASE, SALE, TRADE, RETURN, CONSIGN, CONSRTN, OCONSIGN, OCONSRTN, RTN2DLR, THEFT, XFERIN, XFEROUT, XFERRTN, LRELEASE, ISTRX, ISTRXRCV, PERSTRX, PRSTFOUT,VOIDTRADE,SMITHIN,SMITHOUT, FFLXFER, MANUAL, NONE, SALOUT, SPVREQ, GSINTAKE,
            /// <summary>
            /// Acquisition and disposition of an imported bound book record; RC and RD for the gunsmith book.
            /// </summary>
            A, D, RC, RD,
            /// <summary>
            /// A firearm leaving with a completed sales order: OUTT for a transfer out, OUT otherwise.
            /// </summary>
            OUT, OUTT
        }
    }
}
