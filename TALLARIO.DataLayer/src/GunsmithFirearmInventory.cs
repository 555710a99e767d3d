/*
 * Holds one firearm record as a bindable entity: every setter stores its value and raises
 * PropertyChanged with the property name, and the IDataErrorInfo members check the required text
 * fields. Error walks every public property found by TypeDescriptor, asks the indexer about each
 * name and joins the non-empty messages. IsValid is true only when that joined text is empty. The
 * TypeOfAction rule is the only one that reaches outside the object: it reads the active firearm
 * type names from a new TALLARIOEntities context once and keeps them on the instance. Navigation
 * properties are virtual, and their collections are created empty on first read.
 */
namespace TALLARIO.DataLayer {
    using System.Linq;

    /// <summary>
    /// No setter compares the old and new values, so assigning an unchanged value still raises
    /// PropertyChanged.
    /// </summary>
    public class GunsmithFirearmInventory : DataLayerBase, System.ComponentModel.IDataErrorInfo, System.ComponentModel.INotifyPropertyChanged, Interfaces.IStandardFields, Interfaces.ICompanyStore  {
        /// <summary>
        /// Key and scalar fields keep their type defaults until set: zero for numbers, false for
        /// flags, DateTime.MinValue for DateIn and UpdateDateTime, and null for every Nullable
        /// field.
        /// </summary>
        private int _GunsmithFirearmInventoryID;
        private int _CompanyID;
        private int _StoreID;
        private long _TransactionNumber;
        private System.Nullable<int> _CustomerID;
        private System.Nullable<int> _VendorID;
        private System.DateTime _DateIn;
        private System.Nullable<System.DateTime> _DateOut;
        private System.Nullable<int> _CustomerOutID;
        private System.Nullable<int> _VendorOutID;
        private int _UpdateUserID;
        private System.DateTime _UpdateDateTime;
        private bool _Active;
        private System.Nullable<long> _OutboundTransactionNumber;
        private System.Nullable<System.DateTime> _LastScanDateTime;
        private int _FFLID;
        private System.Nullable<long> _AcquisitionAddressID;
        private System.Nullable<long> _DispositionAddressID;
        private System.Nullable<long> _E4473ID;
        private long _LogNumber;
        private long _BoundBookNumber;
        private int _RevisionNumber;
        private bool _IsLatestRevision;
        private System.Nullable<int> _BoundBookRecordGroupID;
        /// <summary>
        /// Reference navigation fields start null, and nothing in this class fills them or keeps
        /// them in step with the matching ID fields.
        /// </summary>
        private AcquisitionAddress _AcquisitionAddress;
        private Customer _Customer;
        private Customer _Customer1;
        private DispositionAddress _DispositionAddress;
        private E4473 _E4473;
        private FFL _FFL;
        private FirearmTransaction _FirearmTransaction;
        private FirearmTransaction _FirearmTransaction1;
        private Vendor _Vendor;
        private Vendor _Vendor1;
        /// <summary>
        /// Collection fields start null and are replaced with an empty HashSet the first time their
        /// property getter runs.
        /// </summary>
        private System.Collections.Generic.ICollection<WorkOrder> _WorkOrders;
        private System.Collections.Generic.ICollection<WorkOrder> _WorkOrders1;
        private BoundBookRecordGroup _BoundBookRecordGroup;
        private System.Collections.Generic.ICollection<ExternalGunsmithFirearmInventory> _ExternalGunsmithFirearmInventories;
        /// <summary>
        /// Cache for the active firearm type names: it stays null until the TypeOfAction rule first
        /// needs it, then stays fixed for the life of this instance.
        /// </summary>
        private System.Collections.Generic.IEnumerable<string> _FirearmTypesTypeNames;
        /// <summary>
        /// Text fields start as empty strings, so reads return an empty string rather than null
        /// until a caller assigns null explicitly. The validation rules treat empty and null alike
        /// as missing, so a new instance fails every required-text rule.
        /// </summary>
        private string _Manufacturer = string.Empty;
        private string _Model = string.Empty;
        private string _SerialNumber = string.Empty;
        private string _GaugeCaliber = string.Empty;
        private string _TypeOfAction = string.Empty;
        private string _Status = string.Empty;
        private string _UpdateMachineName = string.Empty;
        private string _Importer = string.Empty;
        private string _NICSApprovalCode = string.Empty;
        private string _TransactionSerialNumber = string.Empty;
        private string _AdditionalInformation = string.Empty;

        public GunsmithFirearmInventory() {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached. Every setter routes
        /// through here with its own property name as a literal string, so renaming a property
        /// means changing that literal too.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e) {
            if (PropertyChanged != null) {
                PropertyChanged(this, e);
            }
        }

        public int GunsmithFirearmInventoryID {
            get {
                return _GunsmithFirearmInventoryID;
            }
            set {
                _GunsmithFirearmInventoryID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GunsmithFirearmInventoryID"));
            }
        }
        public int CompanyID {
            get {
                return _CompanyID;
            }
            set {
                _CompanyID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
            }
        }
        public int StoreID {
            get {
                return _StoreID;
            }
            set {
                _StoreID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
            }
        }
        public long TransactionNumber {
            get {
                return _TransactionNumber;
            }
            set {
                _TransactionNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TransactionNumber"));
            }
        }
        public System.Nullable<int> CustomerID {
            get {
                return _CustomerID;
            }
            set {
                _CustomerID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomerID"));
            }
        }
        public System.Nullable<int> VendorID {
            get {
                return _VendorID;
            }
            set {
                _VendorID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorID"));
            }
        }
        /// <summary>
        /// Manufacturer, Model, SerialNumber, GaugeCaliber, TypeOfAction and Importer are the
        /// fields the indexer checks. Writing one raises PropertyChanged but does not run
        /// validation itself.
        /// </summary>
        public string Manufacturer {
            get {
                return _Manufacturer;
            }
            set {
                _Manufacturer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Manufacturer"));
            }
        }
        public string Model {
            get {
                return _Model;
            }
            set {
                _Model = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Model"));
            }
        }
        public string SerialNumber {
            get {
                return _SerialNumber;
            }
            set {
                _SerialNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SerialNumber"));
            }
        }
        public string GaugeCaliber {
            get {
                return _GaugeCaliber;
            }
            set {
                _GaugeCaliber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GaugeCaliber"));
            }
        }
        /// <summary>
        /// To pass the indexer, this must equal one of the active firearm type names exactly,
        /// including case and any surrounding spaces.
        /// </summary>
        public string TypeOfAction {
            get {
                return _TypeOfAction;
            }
            set {
                _TypeOfAction = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TypeOfAction"));
            }
        }
        public string Status {
            get {
                return _Status;
            }
            set {
                _Status = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Status"));
            }
        }
        public System.DateTime DateIn {
            get {
                return _DateIn;
            }
            set {
                _DateIn = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DateIn"));
            }
        }
        public System.Nullable<System.DateTime> DateOut {
            get {
                return _DateOut;
            }
            set {
                _DateOut = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DateOut"));
            }
        }
        public System.Nullable<int> CustomerOutID {
            get {
                return _CustomerOutID;
            }
            set {
                _CustomerOutID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomerOutID"));
            }
        }
        public System.Nullable<int> VendorOutID {
            get {
                return _VendorOutID;
            }
            set {
                _VendorOutID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorOutID"));
            }
        }
        public int UpdateUserID {
            get {
                return _UpdateUserID;
            }
            set {
                _UpdateUserID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        public System.DateTime UpdateDateTime {
            get {
                return _UpdateDateTime;
            }
            set {
                _UpdateDateTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        public string UpdateMachineName {
            get {
                return _UpdateMachineName;
            }
            set {
                _UpdateMachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        public bool Active {
            get {
                return _Active;
            }
            set {
                _Active = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Active"));
            }
        }
        public string Importer {
            get {
                return _Importer;
            }
            set {
                _Importer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Importer"));
            }
        }
        public System.Nullable<long> OutboundTransactionNumber {
            get {
                return _OutboundTransactionNumber;
            }
            set {
                _OutboundTransactionNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OutboundTransactionNumber"));
            }
        }
        public System.Nullable<System.DateTime> LastScanDateTime {
            get {
                return _LastScanDateTime;
            }
            set {
                _LastScanDateTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LastScanDateTime"));
            }
        }
        public int FFLID {
            get {
                return _FFLID;
            }
            set {
                _FFLID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FFLID"));
            }
        }
        public System.Nullable<long> AcquisitionAddressID {
            get {
                return _AcquisitionAddressID;
            }
            set {
                _AcquisitionAddressID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AcquisitionAddressID"));
            }
        }
        public System.Nullable<long> DispositionAddressID {
            get {
                return _DispositionAddressID;
            }
            set {
                _DispositionAddressID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DispositionAddressID"));
            }
        }
        public System.Nullable<long> E4473ID {
            get {
                return _E4473ID;
            }
            set {
                _E4473ID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("E4473ID"));
            }
        }
        public string NICSApprovalCode {
            get {
                return _NICSApprovalCode;
            }
            set {
                _NICSApprovalCode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NICSApprovalCode"));
            }
        }
        public string TransactionSerialNumber {
            get {
                return _TransactionSerialNumber;
            }
            set {
                _TransactionSerialNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TransactionSerialNumber"));
            }
        }
        public long LogNumber {
            get {
                return _LogNumber;
            }
            set {
                _LogNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LogNumber"));
            }
        }
        public long BoundBookNumber {
            get {
                return _BoundBookNumber;
            }
            set {
                _BoundBookNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BoundBookNumber"));
            }
        }
        public int RevisionNumber {
            get {
                return _RevisionNumber;
            }
            set {
                _RevisionNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RevisionNumber"));
            }
        }
        public bool IsLatestRevision {
            get {
                return _IsLatestRevision;
            }
            set {
                _IsLatestRevision = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsLatestRevision"));
            }
        }
        public System.Nullable<int> BoundBookRecordGroupID {
            get {
                return _BoundBookRecordGroupID;
            }
            set {
                _BoundBookRecordGroupID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BoundBookRecordGroupID"));
            }
        }
        public string AdditionalInformation {
            get {
                return _AdditionalInformation;
            }
            set {
                _AdditionalInformation = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AdditionalInformation"));
            }
        }
        /// <summary>
        /// Virtual so Entity Framework can override it in a proxy type for lazy loading. Assigning
        /// it only stores the reference and leaves AcquisitionAddressID as it was.
        /// </summary>
        public virtual AcquisitionAddress AcquisitionAddress {
            get {
                return _AcquisitionAddress;
            }
            set {
                _AcquisitionAddress = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AcquisitionAddress"));
            }
        }
        public virtual Customer Customer {
            get {
                return _Customer;
            }
            set {
                _Customer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Customer"));
            }
        }
        /// <summary>
        /// Customer and Customer1 are separate references of the same type, as are Vendor and
        /// Vendor1 and FirearmTransaction and FirearmTransaction1. Setting one never touches the
        /// other or any ID property.
        /// </summary>
        public virtual Customer Customer1 {
            get {
                return _Customer1;
            }
            set {
                _Customer1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Customer1"));
            }
        }
        public virtual DispositionAddress DispositionAddress {
            get {
                return _DispositionAddress;
            }
            set {
                _DispositionAddress = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DispositionAddress"));
            }
        }
        public virtual E4473 E4473 {
            get {
                return _E4473;
            }
            set {
                _E4473 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("E4473"));
            }
        }
        public virtual FFL FFL {
            get {
                return _FFL;
            }
            set {
                _FFL = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FFL"));
            }
        }
        public virtual FirearmTransaction FirearmTransaction {
            get {
                return _FirearmTransaction;
            }
            set {
                _FirearmTransaction = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FirearmTransaction"));
            }
        }
        public virtual FirearmTransaction FirearmTransaction1 {
            get {
                return _FirearmTransaction1;
            }
            set {
                _FirearmTransaction1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FirearmTransaction1"));
            }
        }
        public virtual Vendor Vendor {
            get {
                return _Vendor;
            }
            set {
                _Vendor = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Vendor"));
            }
        }
        public virtual Vendor Vendor1 {
            get {
                return _Vendor1;
            }
            set {
                _Vendor1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Vendor1"));
            }
        }
        /// <summary>
        /// The getter creates an empty HashSet on first read so callers can add items without a
        /// null check. If a setter assigns null, the next read creates a fresh empty set, and the
        /// earlier contents are no longer reachable through this property.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<WorkOrder> WorkOrders {
            get {
                // Creating the set here does not raise PropertyChanged; only the setter does.
                if (_WorkOrders == null) {
                    _WorkOrders = new System.Collections.Generic.HashSet<WorkOrder>();
                }
                return _WorkOrders;
            }
            set {
                _WorkOrders = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("WorkOrders"));
            }
        }
        /// <summary>
        /// Independent of WorkOrders: the two collections share no items unless a caller adds the
        /// same WorkOrder to both.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<WorkOrder> WorkOrders1 {
            get {
                if (_WorkOrders1 == null) {
                    _WorkOrders1 = new System.Collections.Generic.HashSet<WorkOrder>();
                }
                return _WorkOrders1;
            }
            set {
                _WorkOrders1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("WorkOrders1"));
            }
        }
        public virtual BoundBookRecordGroup BoundBookRecordGroup {
            get {
                return _BoundBookRecordGroup;
            }
            set {
                _BoundBookRecordGroup = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BoundBookRecordGroup"));
            }
        }
        /// <summary>
        /// Same lazy pattern as WorkOrders: it is never null on read, and assigning null only
        /// resets it to a new empty set on the next read.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<ExternalGunsmithFirearmInventory> ExternalGunsmithFirearmInventories {
            get {
                if (_ExternalGunsmithFirearmInventories == null) {
                    _ExternalGunsmithFirearmInventories = new System.Collections.Generic.HashSet<ExternalGunsmithFirearmInventory>();
                }
                return _ExternalGunsmithFirearmInventories;
            }
            set {
                _ExternalGunsmithFirearmInventories = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExternalGunsmithFirearmInventories"));
            }
        }

        /// <summary>
        /// Private by default because it has no access modifier, so TypeDescriptor does not list it
        /// and Error never asks the indexer about it.
        /// </summary>
        System.Collections.Generic.IEnumerable<string> FirearmTypesTypeNames
        {
	        get {
                // The first read opens a context, runs one query and stores the result, and later
                // reads on this instance reuse it. Firearm types activated or deactivated
                // afterwards are not seen until a new entity instance is created.
                if(_FirearmTypesTypeNames == null) {
                    // The using block disposes the context right after the query, which is why the
                    // result must be materialised before the block ends.
                    using(TALLARIOEntities context = new TALLARIOEntities()) {
                        // ToList forces the query to run while the context is still open; a
                        // deferred query enumerated after disposal would fail. Only rows with
                        // Active set contribute names, so a record whose type name has been
                        // deactivated fails validation.
                        _FirearmTypesTypeNames = context.FirearmTypes.Where( n => n.Active ).Select(n => n.TypeName).ToList();
                    }
                }
		        return _FirearmTypesTypeNames;
	        }
        }

        /// <summary>
        /// Builds the IDataErrorInfo summary. For example, with Manufacturer empty, Model set to a
        /// single space and every other checked field valid, it returns Manufacturer must be
        /// specified, Model must be specified, in the order TypeDescriptor lists the properties. It
        /// returns an empty string, never null, when nothing fails.
        /// </summary>
        public string Error {
            get {
                System.Text.StringBuilder StrBuild
                    = new System.Text.StringBuilder();
                // The property list includes Error and IsValid themselves. The indexer has no rule
                // for those names and returns null, so they add nothing and cause no recursion.
                foreach (System.ComponentModel.PropertyDescriptor Prop in System.ComponentModel.TypeDescriptor.GetProperties(this)) {
                    string StrProp = this[Prop.Name];
                    if (!string.IsNullOrEmpty(StrProp)) {
                        // The separator is added only once a message is already present, so the
                        // result has no leading comma.
                        StrBuild.Append(((StrBuild.Length != 0) ? ", " : "") + StrProp);
                    }
                }

                return StrBuild.ToString();
            }
        } //Error
        /// <summary>
        /// Returns a message for one property name, or null when the name has no rule or its value
        /// passes. Names are compared case-sensitively, so an all-lowercase model returns null.
        /// </summary>
        public string this[string propertyName] {
            get {
                if (propertyName == "Manufacturer") {
                    // IsNullOrWhiteSpace rejects null, empty and all-space values such as three
                    // spaces.
                    if (string.IsNullOrWhiteSpace(Manufacturer))
                        return "Manufacturer must be specified";

                } else if (propertyName == "Model") {
                    if (string.IsNullOrWhiteSpace(Model)) {
                        return "Model must be specified";
                    }
                }
                else if (propertyName == "SerialNumber") {
                    if (string.IsNullOrWhiteSpace(SerialNumber)) {
                        return "Serial Number must be specified";
                    }
                }
                else if (propertyName == "GaugeCaliber") {
                    if (string.IsNullOrWhiteSpace(GaugeCaliber)) {
                        return "Gauge/Caliber must be specified";
                    }
                }
                else if (propertyName == "TypeOfAction") {
                    // The || short-circuits, so a blank TypeOfAction fails without touching the
                    // database, and only a non-blank value triggers the cached lookup. Contains
                    // uses case-sensitive ordinal string equality, so a value that differs from a
                    // stored name only in case fails. Missing and unknown values get the same
                    // message.
                    if (string.IsNullOrWhiteSpace(TypeOfAction) || !FirearmTypesTypeNames.Contains(TypeOfAction)) {
                        return "Type of firearm must be specified";
                    }
                }
                else if (propertyName == "Importer") {
                    if (string.IsNullOrWhiteSpace(Importer)) {
                        return "Importer must be specified";
                    }
                }

                return null;
            }
        }// Indexer
        /// <summary>
        /// Evaluates Error in full on every read, so each call walks all properties and may trigger
        /// the one-time firearm type query.
        /// </summary>
        public bool IsValid => string.IsNullOrEmpty(Error);
    }
}
