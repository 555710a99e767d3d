/*
 * Holds one employee row as an Entity Framework entity: scalar columns, login and lockout state,
 * audit columns, and dozens of related-record collections. Every property setter stores its value
 * and then raises PropertyChanged through OnPropertyChanged, so bound views refresh on each
 * assignment. Navigation collections are created lazily on first read, so the computed Preferred
 * properties and callers can enumerate them without null checks. Validation runs from the string
 * indexer, which checks only LastName and FirstName, into Error, which gathers messages for every
 * property name, and then into IsValid, which tests that Error is empty. ConvertToModel copies a
 * subset of an Employee's values into an EmployeeModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using AxisBaseEntityModel;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// The class meets IDataErrorInfo through the string indexer and the Error property, and
    /// INotifyPropertyChanged through the PropertyChanged event declared below.
    /// </summary>
    public class Employee : DataLayerBase, IDataErrorInfo, global::System.ComponentModel.INotifyPropertyChanged, global::AxisBaseEntityModel.IAuditable, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
    {
        #region Private member variables

        /// <summary>
        /// Key value for the employee; ConvertToModel copies it into the model's Id.
        /// </summary>
        private int _EmployeeID;
        /// <summary>
        /// Plain integer with no range check here; ConvertToModel does not copy it, so
        /// EmployeeModel instances carry no company.
        /// </summary>
        private int _CompanyID;
        /// <summary>
        /// Plain integer with no range check here; like CompanyID it is left out of ConvertToModel.
        /// </summary>
        private int _StoreID;
        /// <summary>
        /// Starts as string.Empty so a fresh Employee passes null-free values to FullName and the
        /// other name formatters, which call Trim; a later null assignment through the setter is
        /// not blocked.
        /// </summary>
        private string _LastName = string.Empty;
        /// <summary>
        /// Starts as string.Empty for the same reason as _LastName; the validation indexer reads it
        /// through the FirstName property.
        /// </summary>
        private string _FirstName = string.Empty;
        /// <summary>
        /// Starts as string.Empty and is copied to the model unchanged; no validation or formatting
        /// uses it.
        /// </summary>
        private string _MiddleName = string.Empty;
        private string _Title = string.Empty;
        /// <summary>
        /// Non-nullable, so until assigned it holds default(DateTime), which is DateTime.MinValue,
        /// and ConvertToModel copies that value as is.
        /// </summary>
        private System.DateTime _DateOfHire;
        /// <summary>
        /// Nullable, so an unknown birth date stays null rather than DateTime.MinValue, and
        /// ConvertToModel passes the null through.
        /// </summary>
        private System.Nullable<System.DateTime> _DateOfBirth;
        /// <summary>
        /// Stored as a bare integer; this class enforces no range or ordering of levels.
        /// </summary>
        private int _SecurityLevel;
        /// <summary>
        /// Kept as a string, so leading zeros survive; no format is checked here.
        /// </summary>
        private string _EmployeeNumber = string.Empty;
        /// <summary>
        /// Stored as entered with no format check, and ConvertToModel does not copy it.
        /// </summary>
        private string _SSN = string.Empty;
        private int _UpdateUserID;
        /// <summary>
        /// Non-nullable like _DateOfHire, so it reads as DateTime.MinValue until assigned; this
        /// class never sets it itself.
        /// </summary>
        private System.DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Defaults to false, so a newly constructed Employee is inactive until Active is set.
        /// </summary>
        private bool _Active;
        /// <summary>
        /// Two separate password strings; nothing in this class derives one from the other or keeps
        /// them consistent.
        /// </summary>
        private string _PasswordEncrypted = string.Empty;
        private string _PasswordHashed = string.Empty;
        /// <summary>
        /// Null until a value is assigned; this class applies no expiry rule to it.
        /// </summary>
        private System.Nullable<System.DateTime> _PasswordDate;
        /// <summary>
        /// The lock flag and _LockedOutDateTime are independent fields; setting one does not update
        /// the other, so callers must assign both.
        /// </summary>
        private bool _IsLockedOut;
        private System.Nullable<System.DateTime> _LockedOutDateTime;
        /// <summary>
        /// Starts as string.Empty; no uniqueness or format rule is applied here.
        /// </summary>
        private string _QuickLogin = string.Empty;

        #endregion
        /// <summary>
        /// All collection fields start null and are filled with an empty HashSet by their getter on
        /// first read, or replaced by the setter.
        /// </summary>
        private ICollection<CustomReport> _CustomReports;
        private ICollection<DrawerAssignment> _DrawerAssignments;
        private ICollection<EmployeeTimeClock> _EmployeeTimeClocks;
        private ICollection<EmployeeXAddress> _EmployeeXAddresses;
        private ICollection<EmployeeXEmail> _EmployeeXEmails;
        private ICollection<EmployeeXPhone> _EmployeeXPhones;
        private ICollection<EmployeeXRole> _EmployeeXRoles;
        private ICollection<FacilityReservation> _FacilityReservations;
        private ICollection<Layaway> _Layaways;
        private ICollection<ProductHold> _ProductHolds;
        private ICollection<ProductStockAdjustment> _ProductStockAdjustments;
        private ICollection<PurchaseOrder> _PurchaseOrders;
        private ICollection<SpecialOrder> _SpecialOrders;
        private ICollection<WorkOrder> _WorkOrders;
        private ICollection<WorkOrderDetail> _WorkOrderDetails;
        private ICollection<TransactionDetail> _TransactionDetails;
        private ICollection<Transaction> _Transactions;
        private ICollection<AccountType> _AccountTypes;
        private ICollection<AccountType> _AccountTypes1;
        private ICollection<AccountTypeAssociation> _AccountTypeAssociations;
        private ICollection<AccountTypeAssociation> _AccountTypeAssociations1;
        private ICollection<FileInformation> _FileInformations;
        private ICollection<FileInformation> _FileInformations1;
        private ICollection<ApPosting> _ApPostings;
        private ICollection<ApPosting> _ApPostings1;
        private ICollection<ApPostingItem> _ApPostingItems;
        private ICollection<ApPostingItem> _ApPostingItems1;
        private ICollection<GlPosting> _GlPostings;
        private ICollection<GlPosting> _GlPostings1;
        private ICollection<GlPostingItem> _GlPostingItems;
        private ICollection<GlPostingItem> _GlPostingItems1;
        private ICollection<GlPostingTransaction> _GlPostingTransactions;
        private ICollection<GlPostingTransaction> _GlPostingTransactions1;
        private ICollection<FirearmTransaction> _FirearmTransactions;
        private ICollection<InventoryGroupFilter> _InventoryGroupFilters;
        private ICollection<InventoryCount> _InventoryCounts;
        private ICollection<InventoryGroup> _InventoryGroups;
        private ICollection<InventoryGroup> _InventoryGroups1;
        private ICollection<Adjustment> _Adjustment;
        private ICollection<Adjustment> _Adjustment1;
        private ICollection<AdjustmentItem> _AdjustmentItem;
        private ICollection<AdjustmentItem> _AdjustmentItem1;
        private ICollection<LoginTracking> _LoginTracking;
        private ICollection<PasswordHistory> _PasswordHistory;
        private ICollection<PCIAudit> _PCIAudit;
        private ICollection<ReceivingActivityLog> _ReceivingActivityLog;
        private ICollection<SalesOrder> _SalesOrders;
        private ICollection<Exceptions> _Exceptions;
        private ICollection<Exceptions> _Exceptions1;
        private ICollection<CustomerNote> _CustomerNotes;
        private ICollection<CentralizedPurchaseOrder> _CentralizedPurchaseOrders;
        /// <summary>
        /// Leaves every field at its initializer; Entity Framework needs a parameterless
        /// constructor to materialize rows into this type.
        /// </summary>
        public Employee()
        {
        }

        /// <summary>
        /// Implement INotifyPropertyChanged Interface Support
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared by every setter in the class; it is the only place PropertyChanged is raised.
        /// </summary>
        private void OnPropertyChanged(global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot turn the invocation into a null call.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, e);
        }

        #region General properties

        /// <summary>
        /// Setters raise PropertyChanged on every assignment with no equality check, so writing the
        /// same value again still notifies listeners.
        /// </summary>
        public int EmployeeID
        {
            get { return _EmployeeID; }
            set
            {
                _EmployeeID = value;
                // The event name is a string literal, so renaming the property without updating
                // this text would leave bindings listening for the old name.
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("EmployeeID"));
            }
        }

        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("StoreID"));
            }
        }

        /// <summary>
        /// Checked by the validation indexer: it must be non-blank and letters only; FullName,
        /// FirstNameLastInitial and FullNameLastFirst all call Trim on it.
        /// </summary>
        public string LastName
        {
            get { return _LastName; }
            set
            {
                // The setter accepts null or invalid text; errors are only reported later when the
                // indexer or Error is read.
                _LastName = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("LastName"));
            }
        }

        /// <summary>
        /// Checked by the validation indexer: non-null, non-blank and letters only; the name
        /// formatters call Trim on it.
        /// </summary>
        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                _FirstName = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("FirstName"));
            }
        }

        public string MiddleName
        {
            get { return _MiddleName; }
            set
            {
                _MiddleName = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("MiddleName"));
            }
        }

        public string Title
        {
            get { return _Title; }
            set
            {
                _Title = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Title"));
            }
        }

        /// <summary>
        /// Copied to the model unchanged; no check against DateOfBirth or the current date is made
        /// here.
        /// </summary>
        public System.DateTime DateOfHire
        {
            get { return _DateOfHire; }
            set
            {
                _DateOfHire = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("DateOfHire"));
            }
        }

        /// <summary>
        /// Null means no birth date recorded; ConvertToModel passes null through.
        /// </summary>
        public System.Nullable<System.DateTime> DateOfBirth
        {
            get { return _DateOfBirth; }
            set
            {
                _DateOfBirth = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("DateOfBirth"));
            }
        }

        /// <summary>
        /// Copied to the model unchanged; any meaning of the numbers lives outside this class.
        /// </summary>
        public int SecurityLevel
        {
            get { return _SecurityLevel; }
            set
            {
                _SecurityLevel = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("SecurityLevel"));
            }
        }

        /// <summary>
        /// Copied to the model unchanged; no uniqueness is enforced in this class.
        /// </summary>
        public string EmployeeNumber
        {
            get { return _EmployeeNumber; }
            set
            {
                _EmployeeNumber = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("EmployeeNumber"));
            }
        }

        /// <summary>
        /// Like every other setter, this one raises PropertyChanged with the property name only;
        /// the value itself is not part of the event arguments.
        /// </summary>
        public string SSN
        {
            get { return _SSN; }
            set
            {
                _SSN = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("SSN"));
            }
        }

        #endregion

        #region Standard Fields

        /// <summary>
        /// One of the audit fields; this class never fills it in, so whatever saves the entity must
        /// set it.
        /// </summary>
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        /// <summary>
        /// Audit timestamp that reads as DateTime.MinValue until assigned; nothing here stamps the
        /// current time.
        /// </summary>
        public System.DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        /// <summary>
        /// Audit field holding a machine name; starts as string.Empty and is never set by this
        /// class.
        /// </summary>
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        /// <summary>
        /// Copied to the model; this flag is separate from the Active flags on linked Address,
        /// Phone and Email rows that the Preferred properties test.
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Active"));
            }
        }

        #endregion

        #region Login

        /// <summary>
        /// Read and written as an opaque string; no encryption or decryption happens in this class.
        /// </summary>
        public string PasswordEncrypted
        {
            get { return _PasswordEncrypted; }
            set
            {
                _PasswordEncrypted = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("PasswordEncrypted"));
            }
        }

        /// <summary>
        /// Stored as an opaque string; no hashing or comparison happens here.
        /// </summary>
        public string PasswordHashed
        {
            get { return _PasswordHashed; }
            set
            {
                _PasswordHashed = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("PasswordHashed"));
            }
        }

        /// <summary>
        /// Nullable, so a missing date stays null; no age check against it is made in this class.
        /// </summary>
        public System.Nullable<System.DateTime> PasswordDate
        {
            get { return _PasswordDate; }
            set
            {
                _PasswordDate = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("PasswordDate"));
            }
        }

        /// <summary>
        /// Changing this flag does not touch LockedOutDateTime; callers keep the two in step.
        /// </summary>
        public bool IsLockedOut
        {
            get { return _IsLockedOut; }
            set
            {
                _IsLockedOut = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("IsLockedOut"));
            }
        }

        /// <summary>
        /// Null when no lockout time is recorded; the setter does not check it against IsLockedOut.
        /// </summary>
        public System.Nullable<System.DateTime> LockedOutDateTime
        {
            get { return _LockedOutDateTime; }
            set
            {
                _LockedOutDateTime = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("LockedOutDateTime"));
            }
        }

        /// <summary>
        /// Starts as string.Empty; neither ConvertToModel nor validation reads it.
        /// </summary>
        public string QuickLogin
        {
            get { return _QuickLogin; }
            set
            {
                _QuickLogin = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("QuickLogin"));
            }
        }

        #endregion

        #region Navigation Properties
        /// <summary>
        /// Navigation properties are virtual so Entity Framework proxies can override them for lazy
        /// loading; each getter returns a non-null collection.
        /// </summary>
        public virtual ICollection<CustomReport> CustomReports
        {
            get
            {
                if (_CustomReports == null)
                {
                    // Creating the set on first read means callers can Add to or enumerate the
                    // collection of a new Employee without a null check; this creation does not
                    // raise PropertyChanged.
                    _CustomReports = new HashSet<CustomReport>();
                }
                return _CustomReports;
            }
            set
            {
                // Assigning null is accepted and the next read replaces it with a fresh empty set,
                // so items held only by the old reference are no longer reachable here.
                _CustomReports = value;
                // Only replacing the whole collection notifies; adding or removing items inside it
                // raises no PropertyChanged from this class.
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("CustomReports"));
            }
        }
        /// <summary>
        /// Same lazy pattern as CustomReports: the getter never returns null, and the setter
        /// notifies only on replacement.
        /// </summary>
        public virtual ICollection<DrawerAssignment> DrawerAssignments
        {
            get
            {
                if (_DrawerAssignments == null)
                {
                    _DrawerAssignments = new HashSet<DrawerAssignment>();
                }
                return _DrawerAssignments;
            }
            set
            {
                _DrawerAssignments = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("DrawerAssignments"));
            }
        }
        /// <summary>
        /// Time-clock rows linked to this employee; the getter creates an empty set if none was
        /// assigned or loaded.
        /// </summary>
        public virtual ICollection<EmployeeTimeClock> EmployeeTimeClocks
        {
            get
            {
                if (_EmployeeTimeClocks == null)
                {
                    _EmployeeTimeClocks = new HashSet<EmployeeTimeClock>();
                }
                return _EmployeeTimeClocks;
            }
            set
            {
                _EmployeeTimeClocks = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("EmployeeTimeClocks"));
            }
        }
        /// <summary>
        /// Link rows to addresses; PreferredAddress filters this collection, so each link must
        /// carry a loaded Address object.
        /// </summary>
        public virtual ICollection<EmployeeXAddress> EmployeeXAddresses
        {
            get
            {
                if (_EmployeeXAddresses == null)
                {
                    _EmployeeXAddresses = new HashSet<EmployeeXAddress>();
                }
                return _EmployeeXAddresses;
            }
            set
            {
                _EmployeeXAddresses = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("EmployeeXAddresses"));
            }
        }
        /// <summary>
        /// Link rows to emails; PreferredEmail reads each link's Email, so each link must carry a
        /// loaded Email object.
        /// </summary>
        public virtual ICollection<EmployeeXEmail> EmployeeXEmails
        {
            get
            {
                if (_EmployeeXEmails == null)
                {
                    _EmployeeXEmails = new HashSet<EmployeeXEmail>();
                }
                return _EmployeeXEmails;
            }
            set
            {
                _EmployeeXEmails = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("EmployeeXEmails"));
            }
        }
        /// <summary>
        /// Link rows to phones; PreferredPhone reads each link's Phone, so each link must carry a
        /// loaded Phone object.
        /// </summary>
        public virtual ICollection<EmployeeXPhone> EmployeeXPhones
        {
            get
            {
                if (_EmployeeXPhones == null)
                {
                    _EmployeeXPhones = new HashSet<EmployeeXPhone>();
                }
                return _EmployeeXPhones;
            }
            set
            {
                _EmployeeXPhones = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("EmployeeXPhones"));
            }
        }
        /// <summary>
        /// Role link rows; this class does not consult them for SecurityLevel or any other check.
        /// </summary>
        public virtual ICollection<EmployeeXRole> EmployeeXRoles
        {
            get
            {
                if (_EmployeeXRoles == null)
                {
                    _EmployeeXRoles = new HashSet<EmployeeXRole>();
                }
                return _EmployeeXRoles;
            }
            set
            {
                _EmployeeXRoles = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("EmployeeXRoles"));
            }
        }
        public virtual ICollection<FacilityReservation> FacilityReservations
        {
            get
            {
                if (_FacilityReservations == null)
                {
                    _FacilityReservations = new HashSet<FacilityReservation>();
                }
                return _FacilityReservations;
            }
            set
            {
                _FacilityReservations = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("FacilityReservations"));
            }
        }
        public virtual ICollection<Layaway> Layaways
        {
            get
            {
                if (_Layaways == null)
                {
                    _Layaways = new HashSet<Layaway>();
                }
                return _Layaways;
            }
            set
            {
                _Layaways = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Layaways"));
            }
        }
        public virtual ICollection<ProductHold> ProductHolds
        {
            get
            {
                if (_ProductHolds == null)
                {
                    _ProductHolds = new HashSet<ProductHold>();
                }
                return _ProductHolds;
            }
            set
            {
                _ProductHolds = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ProductHolds"));
            }
        }
        public virtual ICollection<ProductStockAdjustment> ProductStockAdjustments
        {
            get
            {
                if (_ProductStockAdjustments == null)
                {
                    _ProductStockAdjustments = new HashSet<ProductStockAdjustment>();
                }
                return _ProductStockAdjustments;
            }
            set
            {
                _ProductStockAdjustments = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ProductStockAdjustments"));
            }
        }
        /// <summary>
        /// Same lazy-create getter and notifying setter as the other collections; purchase orders
        /// are not touched by ConvertToModel.
        /// </summary>
        public virtual ICollection<PurchaseOrder> PurchaseOrders
        {
            get
            {
                if (_PurchaseOrders == null)
                {
                    _PurchaseOrders = new HashSet<PurchaseOrder>();
                }
                return _PurchaseOrders;
            }
            set
            {
                _PurchaseOrders = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("PurchaseOrders"));
            }
        }
        public virtual ICollection<SpecialOrder> SpecialOrders
        {
            get
            {
                if (_SpecialOrders == null)
                {
                    _SpecialOrders = new HashSet<SpecialOrder>();
                }
                return _SpecialOrders;
            }
            set
            {
                _SpecialOrders = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("SpecialOrders"));
            }
        }

        /// <summary>
        /// Work orders linked to this employee; the getter never returns null.
        /// </summary>
        public virtual ICollection<WorkOrder> WorkOrders
        {
            get
            {
                if (_WorkOrders == null)
                {
                    _WorkOrders = new HashSet<WorkOrder>();
                }
                return _WorkOrders;
            }
            set
            {
                _WorkOrders = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("WorkOrders"));
            }
        }

        public virtual ICollection<WorkOrderDetail> WorkOrderDetails
        {
            get
            {
                if (_WorkOrderDetails == null)
                {
                    _WorkOrderDetails = new HashSet<WorkOrderDetail>();
                }
                return _WorkOrderDetails;
            }
            set
            {
                _WorkOrderDetails = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("WorkOrderDetails"));
            }
        }

        public virtual ICollection<TransactionDetail> TransactionDetails
        {
            get
            {
                if (_TransactionDetails == null)
                {
                    _TransactionDetails = new HashSet<TransactionDetail>();
                }
                return _TransactionDetails;
            }
            set
            {
                _TransactionDetails = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("TransactionDetails"));
            }
        }
        /// <summary>
        /// Transactions linked to this employee; TransactionDetails is a separate collection and
        /// the two are filled independently.
        /// </summary>
        public virtual ICollection<Transaction> Transactions
        {
            get
            {
                if (_Transactions == null)
                {
                    _Transactions = new HashSet<Transaction>();
                }
                return _Transactions;
            }
            set
            {
                _Transactions = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Transactions"));
            }
        }
        /// <summary>
        /// First of two AccountType collections; each refers to a different relationship, and items
        /// added to one never appear in the other.
        /// </summary>
        public virtual ICollection<AccountType> AccountTypes
        {
            get
            {
                if (_AccountTypes == null)
                {
                    _AccountTypes = new HashSet<AccountType>();
                }
                return _AccountTypes;
            }
            set
            {
                _AccountTypes = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("AccountTypes"));
            }
        }
        /// <summary>
        /// Second AccountType collection, backed by its own field and filled independently of
        /// AccountTypes.
        /// </summary>
        public virtual ICollection<AccountType> AccountTypes1
        {
            get
            {
                if (_AccountTypes1 == null)
                {
                    _AccountTypes1 = new HashSet<AccountType>();
                }
                return _AccountTypes1;
            }
            set
            {
                _AccountTypes1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("AccountTypes1"));
            }
        }
        public virtual ICollection<AccountTypeAssociation> AccountTypeAssociations
        {
            get
            {
                if (_AccountTypeAssociations == null)
                {
                    _AccountTypeAssociations = new HashSet<AccountTypeAssociation>();
                }
                return _AccountTypeAssociations;
            }
            set
            {
                _AccountTypeAssociations = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("AccountTypeAssociations"));
            }
        }
        /// <summary>
        /// Second association collection with its own backing field; it is kept apart from
        /// AccountTypeAssociations.
        /// </summary>
        public virtual ICollection<AccountTypeAssociation> AccountTypeAssociations1
        {
            get
            {
                if (_AccountTypeAssociations1 == null)
                {
                    _AccountTypeAssociations1 = new HashSet<AccountTypeAssociation>();
                }
                return _AccountTypeAssociations1;
            }
            set
            {
                _AccountTypeAssociations1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("AccountTypeAssociations1"));
            }
        }
        public virtual ICollection<FileInformation> FileInformations
        {
            get
            {
                if (_FileInformations == null)
                {
                    _FileInformations = new HashSet<FileInformation>();
                }
                return _FileInformations;
            }
            set
            {
                _FileInformations = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("FileInformations"));
            }
        }
        /// <summary>
        /// Second FileInformation collection with its own backing field, separate from
        /// FileInformations.
        /// </summary>
        public virtual ICollection<FileInformation> FileInformations1
        {
            get
            {
                if (_FileInformations1 == null)
                {
                    _FileInformations1 = new HashSet<FileInformation>();
                }
                return _FileInformations1;
            }
            set
            {
                _FileInformations1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("FileInformations1"));
            }
        }
        public virtual ICollection<ApPosting> ApPostings
        {
            get
            {
                if (_ApPostings == null)
                {
                    _ApPostings = new HashSet<ApPosting>();
                }
                return _ApPostings;
            }
            set
            {
                _ApPostings = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ApPostings"));
            }
        }
        /// <summary>
        /// Second ApPosting collection; like the other numbered pairs it has its own field and
        /// change notification name.
        /// </summary>
        public virtual ICollection<ApPosting> ApPostings1
        {
            get
            {
                if (_ApPostings1 == null)
                {
                    _ApPostings1 = new HashSet<ApPosting>();
                }
                return _ApPostings1;
            }
            set
            {
                _ApPostings1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ApPostings1"));
            }
        }
        public virtual ICollection<ApPostingItem> ApPostingItems
        {
            get
            {
                if (_ApPostingItems == null)
                {
                    _ApPostingItems = new HashSet<ApPostingItem>();
                }
                return _ApPostingItems;
            }
            set
            {
                _ApPostingItems = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ApPostingItems"));
            }
        }
        public virtual ICollection<ApPostingItem> ApPostingItems1
        {
            get
            {
                if (_ApPostingItems1 == null)
                {
                    _ApPostingItems1 = new HashSet<ApPostingItem>();
                }
                return _ApPostingItems1;
            }
            set
            {
                _ApPostingItems1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ApPostingItems1"));
            }
        }
        public virtual ICollection<GlPosting> GlPostings
        {
            get
            {
                if (_GlPostings == null)
                {
                    _GlPostings = new HashSet<GlPosting>();
                }
                return _GlPostings;
            }
            set
            {
                _GlPostings = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("GlPostings"));
            }
        }
        /// <summary>
        /// Second GlPosting collection; replacing it raises PropertyChanged under the name
        /// GlPostings1, not GlPostings.
        /// </summary>
        public virtual ICollection<GlPosting> GlPostings1
        {
            get
            {
                if (_GlPostings1 == null)
                {
                    _GlPostings1 = new HashSet<GlPosting>();
                }
                return _GlPostings1;
            }
            set
            {
                _GlPostings1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("GlPostings1"));
            }
        }
        public virtual ICollection<GlPostingItem> GlPostingItems
        {
            get
            {
                if (_GlPostingItems == null)
                {
                    _GlPostingItems = new HashSet<GlPostingItem>();
                }
                return _GlPostingItems;
            }
            set
            {
                _GlPostingItems = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("GlPostingItems"));
            }
        }
        public virtual ICollection<GlPostingItem> GlPostingItems1
        {
            get
            {
                if (_GlPostingItems1 == null)
                {
                    _GlPostingItems1 = new HashSet<GlPostingItem>();
                }
                return _GlPostingItems1;
            }
            set
            {
                _GlPostingItems1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("GlPostingItems1"));
            }
        }
        public virtual ICollection<GlPostingTransaction> GlPostingTransactions
        {
            get
            {
                if (_GlPostingTransactions == null)
                {
                    _GlPostingTransactions = new HashSet<GlPostingTransaction>();
                }
                return _GlPostingTransactions;
            }
            set
            {
                _GlPostingTransactions = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("GlPostingTransactions"));
            }
        }
        /// <summary>
        /// Second GlPostingTransaction collection, filled independently of GlPostingTransactions.
        /// </summary>
        public virtual ICollection<GlPostingTransaction> GlPostingTransactions1
        {
            get
            {
                if (_GlPostingTransactions1 == null)
                {
                    _GlPostingTransactions1 = new HashSet<GlPostingTransaction>();
                }
                return _GlPostingTransactions1;
            }
            set
            {
                _GlPostingTransactions1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("GlPostingTransactions1"));
            }
        }
        public virtual ICollection<FirearmTransaction> FirearmTransactions
        {
            get
            {
                if (_FirearmTransactions == null)
                {
                    _FirearmTransactions = new HashSet<FirearmTransaction>();
                }
                return _FirearmTransactions;
            }
            set
            {
                _FirearmTransactions = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("FirearmTransactions"));
            }
        }
        public virtual ICollection<InventoryGroupFilter> InventoryGroupFilters
        {
            get
            {
                if (_InventoryGroupFilters == null)
                {
                    _InventoryGroupFilters = new HashSet<InventoryGroupFilter>();
                }
                return _InventoryGroupFilters;
            }
            set
            {
                _InventoryGroupFilters = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroupFilters"));
            }
        }
        public virtual ICollection<InventoryCount> InventoryCounts
        {
            get
            {
                if (_InventoryCounts == null)
                {
                    _InventoryCounts = new HashSet<InventoryCount>();
                }
                return _InventoryCounts;
            }
            set
            {
                _InventoryCounts = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryCounts"));
            }
        }
        public virtual ICollection<InventoryGroup> InventoryGroups
        {
            get
            {
                if (_InventoryGroups == null)
                {
                    _InventoryGroups = new HashSet<InventoryGroup>();
                }
                return _InventoryGroups;
            }
            set
            {
                _InventoryGroups = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroups"));
            }
        }
        /// <summary>
        /// Second InventoryGroup collection, filled independently of InventoryGroups.
        /// </summary>
        public virtual ICollection<InventoryGroup> InventoryGroups1
        {
            get
            {
                if (_InventoryGroups1 == null)
                {
                    _InventoryGroups1 = new HashSet<InventoryGroup>();
                }
                return _InventoryGroups1;
            }
            set
            {
                _InventoryGroups1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("InventoryGroups1"));
            }
        }
        /// <summary>
        /// The property shares its name with its element type Adjustment; inside this class the
        /// bare name refers to the property, so element-type references here use the generic
        /// argument.
        /// </summary>
        public virtual ICollection<Adjustment> Adjustment
        {
            get
            {
                if (_Adjustment == null)
                {
                    _Adjustment = new HashSet<Adjustment>();
                }
                return _Adjustment;
            }
            set
            {
                _Adjustment = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Adjustment"));
            }
        }
        public virtual ICollection<Adjustment> Adjustment1
        {
            get
            {
                if (_Adjustment1 == null)
                {
                    _Adjustment1 = new HashSet<Adjustment>();
                }
                return _Adjustment1;
            }
            set
            {
                _Adjustment1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Adjustment1"));
            }
        }
        public virtual ICollection<AdjustmentItem> AdjustmentItem
        {
            get
            {
                if (_AdjustmentItem == null)
                {
                    _AdjustmentItem = new HashSet<AdjustmentItem>();
                }
                return _AdjustmentItem;
            }
            set
            {
                _AdjustmentItem = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("AdjustmentItem"));
            }
        }
        public virtual ICollection<AdjustmentItem> AdjustmentItem1
        {
            get
            {
                if (_AdjustmentItem1 == null)
                {
                    _AdjustmentItem1 = new HashSet<AdjustmentItem>();
                }
                return _AdjustmentItem1;
            }
            set
            {
                _AdjustmentItem1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("AdjustmentItem1"));
            }
        }
        /// <summary>
        /// Login records linked to this employee; nothing in this class updates IsLockedOut from
        /// them.
        /// </summary>
        public virtual ICollection<LoginTracking> LoginTracking
        {
            get
            {
                if (_LoginTracking == null)
                {
                    _LoginTracking = new HashSet<LoginTracking>();
                }
                return _LoginTracking;
            }
            set
            {
                _LoginTracking = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("LoginTracking"));
            }
        }
        /// <summary>
        /// Password history rows; this class does not compare new passwords against them.
        /// </summary>
        public virtual ICollection<PasswordHistory> PasswordHistory
        {
            get
            {
                if (_PasswordHistory == null)
                {
                    _PasswordHistory = new HashSet<PasswordHistory>();
                }
                return _PasswordHistory;
            }
            set
            {
                _PasswordHistory = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("PasswordHistory"));
            }
        }
        public virtual ICollection<PCIAudit> PCIAudit
        {
            get
            {
                if (_PCIAudit == null)
                {
                    _PCIAudit = new HashSet<PCIAudit>();
                }
                return _PCIAudit;
            }
            set
            {
                _PCIAudit = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("PCIAudit"));
            }
        }
        public virtual ICollection<ReceivingActivityLog> ReceivingActivityLog
        {
            get
            {
                if (_ReceivingActivityLog == null)
                {
                    _ReceivingActivityLog = new HashSet<ReceivingActivityLog>();
                }
                return _ReceivingActivityLog;
            }
            set
            {
                _ReceivingActivityLog = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("ReceivingActivityLog"));
            }
        }
        public virtual ICollection<SalesOrder> SalesOrders
        {
            get
            {
                if (_SalesOrders == null)
                {
                    _SalesOrders = new HashSet<SalesOrder>();
                }
                return _SalesOrders;
            }
            set
            {
                _SalesOrders = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("SalesOrders"));
            }
        }
        /// <summary>
        /// Collection of Exceptions entities, with Exceptions1 as a second independent collection
        /// of the same type.
        /// </summary>
        public virtual ICollection<Exceptions> Exceptions
        {
            get
            {
                if (_Exceptions == null)
                {
                    _Exceptions = new HashSet<Exceptions>();
                }
                return _Exceptions;
            }
            set
            {
                _Exceptions = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Exceptions"));
            }
        }
        public virtual ICollection<Exceptions> Exceptions1
        {
            get
            {
                if (_Exceptions1 == null)
                {
                    _Exceptions1 = new HashSet<Exceptions>();
                }
                return _Exceptions1;
            }
            set
            {
                _Exceptions1 = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Exceptions1"));
            }
        }
        public virtual ICollection<CustomerNote> CustomerNotes
        {
            get
            {
                if (_CustomerNotes == null)
                {
                    _CustomerNotes = new HashSet<CustomerNote>();
                }
                return _CustomerNotes;
            }
            set
            {
                _CustomerNotes = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("CustomerNotes"));
            }
        }
        /// <summary>
        /// Last navigation collection; same lazy-create getter and notifying setter as the rest.
        /// </summary>
        public virtual ICollection<CentralizedPurchaseOrder> CentralizedPurchaseOrders
        {
            get
            {
                if (_CentralizedPurchaseOrders == null)
                {
                    _CentralizedPurchaseOrders = new HashSet<CentralizedPurchaseOrder>();
                }
                return _CentralizedPurchaseOrders;
            }
            set
            {
                _CentralizedPurchaseOrders = value;
                OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("CentralizedPurchaseOrders"));
            }
        }

        #endregion
        #region Computed Properties
        /// <summary>
        /// Returns null when no linked address is both preferred and active; it is recomputed on
        /// every read and raises no PropertyChanged.
        /// </summary>
        public Address PreferredAddress
        {
            get
            {
                // Both flags must be true; if several addresses qualify, the first one in the
                // collection's enumeration order wins, since no ordering is applied. A link with a
                // null Address makes the filter throw NullReferenceException.
                return EmployeeXAddresses.Where(cxa => cxa.Address.AddressPreferred && cxa.Address.Active)
                    .Select(cxa => cxa.Address)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns null when no linked phone is both preferred and active; with several matches the
        /// first in enumeration order is returned.
        /// </summary>
        public Phone PreferredPhone
        {
            get
            {
                // Reading cxp.Phone on every link means each link needs its Phone loaded; an
                // inactive preferred phone is skipped, not returned.
                return EmployeeXPhones.Where(cxp => cxp.Phone.PhonePreferred && cxp.Phone.Active)
                    .Select(cxp => cxp.Phone)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns null when no linked email is both preferred and active; with several matches the
        /// first in enumeration order is returned.
        /// </summary>
        public Email PreferredEmail
        {
            get
            {
                // Each link's Email must be non-null for this filter; Active and EmailPreferred
                // must both be true for a match.
                return EmployeeXEmails.Where(cxe => cxe.Email.EmailPreferred && cxe.Email.Active)
                    .Select(cxe => cxe.Email)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Computed on each read and never notified; both names are trimmed and joined by one
        /// space, e.g. " Ann " and "Lee " give "Ann Lee". An empty first name gives " Lee", and a
        /// null name throws from Trim.
        /// </summary>
        public string FullName
        {
            get { return FirstName.Trim() + " " + LastName.Trim(); }
        }
        /// <summary>
        /// Trims both names and keeps only the first character of the last name, e.g. "Ann" and
        /// "Lee " give "Ann L". Requires a trimmed last name of at least one character, since
        /// Substring(0, 1) throws ArgumentOutOfRangeException on an empty string.
        /// </summary>
        public string FirstNameLastInitial
        {
            get { return FirstName.Trim() + " " + LastName.Trim().Substring(0, 1); }
        }

        /// <summary>
        /// Last name, comma, space, first name after trimming both, e.g. "Lee" and " Ann" give
        /// "Lee, Ann"; a null name throws from Trim.
        /// </summary>
        public string FullNameLastFirst
        {
            get { return LastName.Trim() + ", " + FirstName.Trim(); }
        }


        #endregion

        #region Entity Validations

        /// <summary>
        /// This property gets the error message for a property
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns>Error message as a string</returns>
        public string this[string propertyName]
        {
            // Returns an error message for LastName or FirstName and null for every other property
            // name, including names that match no property.
            get
            {
                // The name comparison is exact and case-sensitive, so "lastname" gets no
                // validation.
                if (propertyName == "LastName")
                {
                    // Catches null, empty and whitespace-only values first, so the letter check
                    // below never sees an empty string.
                    if (string.IsNullOrEmpty(this.LastName) || string.IsNullOrWhiteSpace(this.LastName))
                    {
                        return "The Last name must be specified";
                    }

                    // Every character must pass Char.IsLetter, so letters from any script are
                    // accepted while spaces, digits, hyphens and apostrophes fail: "Müller"
                    // passes, but "O'Brien" and "Smith-Jones" return this message. Surrounding
                    // spaces also fail here even though the name formatters trim them.
                    if (!this.LastName.All(Char.IsLetter))
                    {
                        return "Last name cannot contain digits, spaces or symbols";
                    }
                }

                // A name can only match one branch, so at most one message is returned per call;
                // the LastName branch falls through to the final return null when it passes.
                if (propertyName == "FirstName")
                {
                    if (this.FirstName == null)
                    {
                        return "The First name must be specified";
                    }

                    // Empty or whitespace-only first names return the required-field message; a
                    // value such as "   " fails here rather than in the letter check.
                    if (string.IsNullOrEmpty(this.FirstName) || string.IsNullOrWhiteSpace(this.FirstName))
                    {
                        return "The First name must be specified";
                    }

                    // Same letters-only rule as the last name, e.g. "Jo3" or "Mary Ann" return
                    // this message.
                    if (!this.FirstName.All(Char.IsLetter))
                    {
                        return "First name cannot contain digits, spaces or symbols";
                    }
                }

                // Reached for valid names and for every property name other than the two checked
                // above.
                return null;
            }
        }

        /// <summary>
        /// This property has to be implement by all the models as part of the
        /// <see cref="IDataErrorInfo"/>
        /// </summary>
        /// <returns>Returns Error property</returns>
        public string Error
        {
            // Rebuilds the combined message on every read, calling the indexer once for each
            // property name that TypeDescriptor reports for this instance.
            get
            {
                StringBuilder error = new StringBuilder();
                // Only the name of each property is passed to the indexer; the property getters
                // themselves are not invoked, so computed properties such as FirstNameLastInitial
                // cannot throw here. Empty and null messages are dropped before joining.
                foreach (string errors in TypeDescriptor.GetProperties(this)
                    .Cast<PropertyDescriptor>()
                    .Select(prop => this[prop.Name]).Where(propertyError => !string.IsNullOrEmpty(propertyError)))
                {
                    // Adds a comma and space before every message except the first; e.g. a blank
                    // last name and FirstName "Jo3" give "The Last name must be specified, First
                    // name cannot contain digits, spaces or symbols", in TypeDescriptor's property
                    // order.
                    error.Append((error.Length != 0 ? ", " : "") + errors);
                }

                // Returns an empty string, not null, when no property reports an error.
                return error.ToString();
            }
        }

        /// <summary>
        /// Boolean property to check whether the entity is valid, based on the
        /// combined property errors
        /// </summary>
        /// <returns>Returns true if the entity is valid, else false</returns>
        public bool IsValid
        {
            // True when Error comes back empty, so it reruns the full property scan on each read;
            // with valid names the result is true whatever the other fields hold.
            get
            {
                return string.IsNullOrEmpty(Error);
            }
        }


        #endregion Entity Validations

        /// <summary>
        /// Reads from the employee argument, not from this instance, so it works as a converter
        /// that can be called on any Employee object.
        /// </summary>
        public AxisBusinessService.Model.DataModels.EmployeeModel ConvertToModel(Employee employee)
        {
            // A null argument yields a new, default EmployeeModel rather than null, so callers
            // always get an object back.
            if (employee == null)
            {
                return new AxisBusinessService.Model.DataModels.EmployeeModel();
            }
            // Only the ten values below are copied; CompanyID, StoreID, SSN, login, lockout, audit
            // fields and all collections are left out of the model.
            AxisBusinessService.Model.DataModels.EmployeeModel model = new AxisBusinessService.Model.DataModels.EmployeeModel();
            // The entity's EmployeeID becomes the model's Id, the only copied value whose name
            // changes.
            model.Id = employee.EmployeeID;
            model.LastName = employee.LastName;
            model.FirstName = employee.FirstName;
            model.MiddleName = employee.MiddleName;
            model.Title = employee.Title;
            // Copied as is, so an unassigned hire date reaches the model as DateTime.MinValue.
            model.DateOfHire = employee.DateOfHire;
            // The nullable birth date is passed through, so a missing date stays null in the
            // model.
            model.DateOfBirth = employee.DateOfBirth;
            model.SecurityLevel = employee.SecurityLevel;
            model.EmployeeNumber = employee.EmployeeNumber;
            // Copies the employee's own Active flag; the linked address, phone and email records
            // are not consulted.
            model.Active = employee.Active;
            return model;
        }
    }
}
