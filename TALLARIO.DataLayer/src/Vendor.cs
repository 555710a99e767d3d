/*
 * Holds one supplier record as an object that can be bound to a view. Each column setter stores
 * its value and raises PropertyChanged, and each related-record collection is created empty on
 * first read, so it is never null. Read-only helpers go through the address, phone, email and
 * contact link collections to pick the first active entry, and the address helper also gives a
 * single-line text form. Validation works through IDataErrorInfo: the indexer checks one property
 * by name, Error runs that indexer over every property the type descriptor reports and joins the
 * messages, and IsValid is true only when that joined text is empty. The helpers and the
 * validation read the current state on each call and cache nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Setting any column or collection property raises PropertyChanged for that name, even when
    /// the new value equals the old one, so bound views refresh on every assignment. A newly
    /// constructed instance fails validation: VendorName starts as an empty string and LeadTimeDays
    /// as 0, and both break the rules in the indexer below.
    /// </summary>
    public class Vendor : DataLayerBase, INotifyPropertyChanged, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore, System.ComponentModel.IDataErrorInfo
    {
        #region FIELDS

        /// <summary>
        /// Integer identifiers default to 0 until assigned; this class neither generates nor checks
        /// them.
        /// </summary>
        private int _VendorID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// String columns start as string.Empty, so reads on a new instance return empty text
        /// rather than null. The setters still accept null, and the VendorName rule treats null and
        /// blank text alike.
        /// </summary>
        private string _VendorName = string.Empty;
        private string _FTPAddress = string.Empty;
        private string _FTPUserID = string.Empty;
        private string _FTPPassword = string.Empty;
        private string _DunnBradstreetNumber = string.Empty;
        private string _VendorTerms = string.Empty;
        private string _VendorNotes = string.Empty;
        private string _QbPtID = string.Empty;
        private string _FFL = string.Empty;
        private bool _BackOrders;
        /// <summary>
        /// Starts at 0, which the LeadTimeDays rule rejects; a value from 1 to 9999 must be set
        /// before the record validates.
        /// </summary>
        private int _LeadTimeDays;
        private bool _IsTransferAgent;
        private bool _IsManufacturer;
        private int _UpdateUserID;
        /// <summary>
        /// Defaults to DateTime.MinValue until assigned, since DateTime is a non-nullable value
        /// type.
        /// </summary>
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private string _VendorAccountNumber = string.Empty;
        /// <summary>
        /// Nullable columns keep null as a separate "not set" state; no default value is supplied
        /// for them here.
        /// </summary>
        private Nullable<DateTime> _FFLExpirationDate;
        private Nullable<decimal> _CreditLimit;
        private Nullable<decimal> _AvailableLimit;
        private Nullable<bool> _IsAutoOrder;
        private string _CustomerNumber = string.Empty;
        private Nullable<decimal> _ShippingBreakMin;
        private Nullable<int> _ElectronicMethodID;
        private string _VendorCode = string.Empty;
        private string _ParentVendorCode = string.Empty;
        private string _WarehouseCode = string.Empty;

        /// <summary>
        /// Backing fields for related-record collections stay null until their property is first
        /// read or assigned; the getters then supply an empty HashSet.
        /// </summary>
        private ICollection<Product> _Products;
        private ICollection<ProductVendor> _ProductVendors;
        private ICollection<PurchaseOrder> _PurchaseOrders;
        private ICollection<SerialTrack> _SerialTracks;
        private ICollection<VendorInvoice> _VendorInvoices;
        private ICollection<VendorReturn> _VendorReturns;
        private ICollection<VendorXAddress> _VendorXAddresses;
        private ICollection<VendorXContact> _VendorXContacts;
        private ICollection<VendorXEmail> _VendorXEmails;
        private ICollection<VendorXPhone> _VendorXPhones;
        private ICollection<VendorXURL> _VendorXURLs;
        private ICollection<VendorCatalog> _VendorCatalogs;
        private ICollection<VendorElectronicMethodTypeMap> _VendorElectronicMethodTypeMaps;
        private ICollection<FFL> _FFLs;
        private ICollection<Consignment> _Consignments;
        private ICollection<FirearmTransaction> _FirearmTransactions;
        private ICollection<GunsmithFirearmInventory> _GunsmithFirearmInventories;
        /// <summary>
        /// Second, independent collection of the same element type as the field above; the two are
        /// never merged or compared in this class.
        /// </summary>
        private ICollection<GunsmithFirearmInventory> _GunsmithFirearmInventories1;
        private ICollection<SalesOrder> _SalesOrders;
        private ICollection<CompanyStore> _CompanyStores;
        private ICollection<CentralizedPurchaseOrder> _CentralizedPurchaseOrders;
        private ICollection<ExternalVendor> _ExternalVendors;

        #endregion

        /// <summary>
        /// Raised by every property setter with that property's name as a string.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Copying the delegate to a local first means that a handler removed on another thread
            // between the check and the call cannot leave a null delegate to invoke.
            var ph = PropertyChanged;
            // Comparing with default(PropertyChangedEventHandler) is a null check, so with no
            // subscribers the notification is silently skipped.
            if (ph != default(PropertyChangedEventHandler)) ph(this, e);
        }

        #region COLUMN PROPERTIES

        /// <summary>
        /// Each column property is a plain get, plus a set that stores the value before it
        /// notifies, so a listener that reads the property inside its handler already sees the new
        /// value.
        /// </summary>
        public int VendorID
        {
            get { return _VendorID; }
            set { _VendorID = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorID")); }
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

        /// <summary>
        /// Checked by the indexer: null, empty or whitespace-only text, such as three spaces,
        /// yields an error message.
        /// </summary>
        public string VendorName
        {
            get { return _VendorName; }
            set { _VendorName = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorName")); }
        }

        public string FTPAddress
        {
            get { return _FTPAddress; }
            set { _FTPAddress = value; OnPropertyChanged(new PropertyChangedEventArgs("FTPAddress")); }
        }

        public string FTPUserID
        {
            get { return _FTPUserID; }
            set { _FTPUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("FTPUserID")); }
        }

        public string FTPPassword
        {
            get { return _FTPPassword; }
            set { _FTPPassword = value; OnPropertyChanged(new PropertyChangedEventArgs("FTPPassword")); }
        }

        public string DunnBradstreetNumber
        {
            get { return _DunnBradstreetNumber; }
            set { _DunnBradstreetNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("DunnBradstreetNumber")); }
        }

        public string VendorTerms
        {
            get { return _VendorTerms; }
            set { _VendorTerms = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorTerms")); }
        }

        public string VendorNotes
        {
            get { return _VendorNotes; }
            set { _VendorNotes = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorNotes")); }
        }

        public string QbPtID
        {
            get { return _QbPtID; }
            set { _QbPtID = value; OnPropertyChanged(new PropertyChangedEventArgs("QbPtID")); }
        }

        public string FFL
        {
            get { return _FFL; }
            set { _FFL = value; OnPropertyChanged(new PropertyChangedEventArgs("FFL")); }
        }

        public bool BackOrders
        {
            get { return _BackOrders; }
            set { _BackOrders = value; OnPropertyChanged(new PropertyChangedEventArgs("BackOrders")); }
        }

        /// <summary>
        /// Valid range per the indexer is 1 to 9999 inclusive: 1 and 9999 pass, while 0, negative
        /// values and 10000 fail.
        /// </summary>
        public int LeadTimeDays
        {
            get { return _LeadTimeDays; }
            set { _LeadTimeDays = value; OnPropertyChanged(new PropertyChangedEventArgs("LeadTimeDays")); }
        }

        public bool IsTransferAgent
        {
            get { return _IsTransferAgent; }
            set { _IsTransferAgent = value; OnPropertyChanged(new PropertyChangedEventArgs("IsTransferAgent")); }
        }

        public bool IsManufacturer
        {
            get { return _IsManufacturer; }
            set { _IsManufacturer = value; OnPropertyChanged(new PropertyChangedEventArgs("IsManufacturer")); }
        }

        /// <summary>
        /// Audit columns are stored exactly as given; this class never sets them itself.
        /// </summary>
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

        /// <summary>
        /// Active flag of the vendor itself. The preferred-object helpers below filter on the
        /// Active flags of the linked address, phone, email and contact records, not on this one.
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }

        public string VendorAccountNumber
        {
            get { return _VendorAccountNumber; }
            set { _VendorAccountNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorAccountNumber")); }
        }

        public Nullable<DateTime> FFLExpirationDate
        {
            get { return _FFLExpirationDate; }
            set { _FFLExpirationDate = value; OnPropertyChanged(new PropertyChangedEventArgs("FFLExpirationDate")); }
        }

        /// <summary>
        /// The two limits are stored independently, exactly as assigned; neither is computed from
        /// the other in this class.
        /// </summary>
        public Nullable<decimal> CreditLimit
        {
            get { return _CreditLimit; }
            set { _CreditLimit = value; OnPropertyChanged(new PropertyChangedEventArgs("CreditLimit")); }
        }

        public Nullable<decimal> AvailableLimit
        {
            get { return _AvailableLimit; }
            set { _AvailableLimit = value; OnPropertyChanged(new PropertyChangedEventArgs("AvailableLimit")); }
        }

        /// <summary>
        /// Nullable flag with three states, so null stays distinct from false.
        /// </summary>
        public Nullable<bool> IsAutoOrder
        {
            get { return _IsAutoOrder; }
            set { _IsAutoOrder = value; OnPropertyChanged(new PropertyChangedEventArgs("IsAutoOrder")); }
        }

        public string CustomerNumber
        {
            get { return _CustomerNumber; }
            set { _CustomerNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerNumber")); }
        }

        public Nullable<decimal> ShippingBreakMin
        {
            get { return _ShippingBreakMin; }
            set { _ShippingBreakMin = value; OnPropertyChanged(new PropertyChangedEventArgs("ShippingBreakMin")); }
        }

        public Nullable<int> ElectronicMethodID
        {
            get { return _ElectronicMethodID; }
            set { _ElectronicMethodID = value; OnPropertyChanged(new PropertyChangedEventArgs("ElectronicMethodID")); }
        }

        public string VendorCode
        {
            get { return _VendorCode; }
            set { _VendorCode = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorCode")); }
        }

        public string ParentVendorCode
        {
            get { return _ParentVendorCode; }
            set { _ParentVendorCode = value; OnPropertyChanged(new PropertyChangedEventArgs("ParentVendorCode")); }
        }

        public string WarehouseCode
        {
            get { return _WarehouseCode; }
            set { _WarehouseCode = value; OnPropertyChanged(new PropertyChangedEventArgs("WarehouseCode")); }
        }

        #endregion

        #region NAVIGATION PROPERTIES

        /// <summary>
        /// The collection getters create an empty HashSet the first time they find a null field and
        /// keep it, so later reads return that same instance and callers can add items without a
        /// null check. Creating the set does not raise PropertyChanged; only the setter does.
        /// </summary>
        public virtual ICollection<Product> Products
        {
            get
            {
                if (_Products == null)
                {
                    _Products = new HashSet<Product>();
                }
                return _Products;
            }
            // Assigning replaces the whole collection. If null is assigned, the next read creates
            // a new empty set. Only replacement notifies, and adding or removing items raises
            // nothing here.
            set { _Products = value; OnPropertyChanged(new PropertyChangedEventArgs("Products")); }
        }

        public virtual ICollection<ProductVendor> ProductVendors
        {
            get
            {
                if (_ProductVendors == null)
                {
                    _ProductVendors = new HashSet<ProductVendor>();
                }
                return _ProductVendors;
            }
            set { _ProductVendors = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductVendors")); }
        }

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
            set { _PurchaseOrders = value; OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrders")); }
        }

        public virtual ICollection<SerialTrack> SerialTracks
        {
            get
            {
                if (_SerialTracks == null)
                {
                    _SerialTracks = new HashSet<SerialTrack>();
                }
                return _SerialTracks;
            }
            set { _SerialTracks = value; OnPropertyChanged(new PropertyChangedEventArgs("SerialTracks")); }
        }

        public virtual ICollection<VendorInvoice> VendorInvoices
        {
            get
            {
                if (_VendorInvoices == null)
                {
                    _VendorInvoices = new HashSet<VendorInvoice>();
                }
                return _VendorInvoices;
            }
            set { _VendorInvoices = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorInvoices")); }
        }

        public virtual ICollection<VendorReturn> VendorReturns
        {
            get
            {
                if (_VendorReturns == null)
                {
                    _VendorReturns = new HashSet<VendorReturn>();
                }
                return _VendorReturns;
            }
            set { _VendorReturns = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorReturns")); }
        }

        /// <summary>
        /// Source for PreferredAddress and, through it, for OneLinePreferredAddress.
        /// </summary>
        public virtual ICollection<VendorXAddress> VendorXAddresses
        {
            get
            {
                if (_VendorXAddresses == null)
                {
                    _VendorXAddresses = new HashSet<VendorXAddress>();
                }
                return _VendorXAddresses;
            }
            set { _VendorXAddresses = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorXAddresses")); }
        }

        /// <summary>
        /// Source for PreferredContact, which takes the first active contact found through these
        /// links.
        /// </summary>
        public virtual ICollection<VendorXContact> VendorXContacts
        {
            get
            {
                if (_VendorXContacts == null)
                {
                    _VendorXContacts = new HashSet<VendorXContact>();
                }
                return _VendorXContacts;
            }
            set { _VendorXContacts = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorXContacts")); }
        }

        public virtual ICollection<VendorXEmail> VendorXEmails
        {
            get
            {
                if (_VendorXEmails == null)
                {
                    _VendorXEmails = new HashSet<VendorXEmail>();
                }
                return _VendorXEmails;
            }
            set { _VendorXEmails = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorXEmails")); }
        }

        public virtual ICollection<VendorXPhone> VendorXPhones
        {
            get
            {
                if (_VendorXPhones == null)
                {
                    _VendorXPhones = new HashSet<VendorXPhone>();
                }
                return _VendorXPhones;
            }
            set { _VendorXPhones = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorXPhones")); }
        }

        public virtual ICollection<VendorXURL> VendorXURLs
        {
            get
            {
                if (_VendorXURLs == null)
                {
                    _VendorXURLs = new HashSet<VendorXURL>();
                }
                return _VendorXURLs;
            }
            set { _VendorXURLs = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorXURLs")); }
        }

        public virtual ICollection<VendorCatalog> VendorCatalogs
        {
            get
            {
                if (_VendorCatalogs == null)
                {
                    _VendorCatalogs = new HashSet<VendorCatalog>();
                }
                return _VendorCatalogs;
            }
            set { _VendorCatalogs = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorCatalogs")); }
        }

        public virtual ICollection<VendorElectronicMethodTypeMap> VendorElectronicMethodTypeMaps
        {
            get
            {
                if (_VendorElectronicMethodTypeMaps == null)
                {
                    _VendorElectronicMethodTypeMaps = new HashSet<VendorElectronicMethodTypeMap>();
                }
                return _VendorElectronicMethodTypeMaps;
            }
            set { _VendorElectronicMethodTypeMaps = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorElectronicMethodTypeMaps")); }
        }

        /// <summary>
        /// Kept apart from the FFL string column; nothing in this class keeps the two in step.
        /// </summary>
        public virtual ICollection<FFL> FFLs
        {
            get
            {
                if (_FFLs == null)
                {
                    _FFLs = new HashSet<FFL>();
                }
                return _FFLs;
            }
            set { _FFLs = value; OnPropertyChanged(new PropertyChangedEventArgs("FFLs")); }
        }
        #endregion // NAVIGATION PROPERTIES

        #region FOREIGN PROPERTIES

        /// <summary>
        /// These collections follow the same lazy creation and replace-then-notify pattern as the
        /// navigation collections above.
        /// </summary>
        public virtual ICollection<Consignment> Consignments
        {
            get
            {
                if (_Consignments == null)
                {
                    _Consignments = new HashSet<Consignment>();
                }
                return _Consignments;
            }
            set { _Consignments = value; OnPropertyChanged(new PropertyChangedEventArgs("Consignments")); }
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
            set { _FirearmTransactions = value; OnPropertyChanged(new PropertyChangedEventArgs("FirearmTransactions")); }
        }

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
            set { _GunsmithFirearmInventories = value; OnPropertyChanged(new PropertyChangedEventArgs("GunsmithFirearmInventories")); }
        }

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
            set { _GunsmithFirearmInventories1 = value; OnPropertyChanged(new PropertyChangedEventArgs("GunsmithFirearmInventories1")); }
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
            set { _SalesOrders = value; OnPropertyChanged(new PropertyChangedEventArgs("SalesOrders")); }
        }

        public virtual ICollection<CompanyStore> CompanyStores
        {
            get
            {
                if (_CompanyStores == null)
                {
                    _CompanyStores = new HashSet<CompanyStore>();
                }
                return _CompanyStores;
            }
            set { _CompanyStores = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyStores")); }
        }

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
            set { _CentralizedPurchaseOrders = value; OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrders")); }
        }
        public virtual ICollection<ExternalVendor> ExternalVendors
        {
            get
            {
                if (_ExternalVendors == null)
                {
                    _ExternalVendors = new HashSet<ExternalVendor>();
                }
                return _ExternalVendors;
            }
            set { _ExternalVendors = value; OnPropertyChanged(new PropertyChangedEventArgs("ExternalVendors")); }
        }
        #endregion


        #region Get Preferred Objects
        /// <summary>
        /// Maps each link to its Address and returns the first one whose AddressPreferred and
        /// Active are both true, or null when none qualifies or there are no links. If more than
        /// one qualifies, which one is returned depends on the collection's enumeration order.
        /// </summary>
        public Address PreferredAddress
        {
            get
            {
                // Reading VendorXAddresses creates the empty set when no links were loaded, so a
                // vendor with no addresses gives null here rather than an exception from a null
                // collection.
                return
                    VendorXAddresses.Select(vxa => vxa.Address)
                        .Where(a => a.AddressPreferred == true && a.Active == true)
                        .FirstOrDefault();
            }
        }

        /// <summary>
        /// Same selection as PreferredAddress, applied to phones: first entry with PhonePreferred
        /// and Active both true, otherwise null.
        /// </summary>
        public Phone PreferredPhone
        {
            get
            {
                return
                    VendorXPhones.Select(vxp => vxp.Phone)
                        .Where(a => a.PhonePreferred == true && a.Active == true)
                        .FirstOrDefault();
            }
        }

        /// <summary>
        /// Same selection, applied to emails: first entry with EmailPreferred and Active both true,
        /// otherwise null.
        /// </summary>
        public Email PreferredEmail
        {
            get
            {
                return
                    VendorXEmails.Select(vxe => vxe.Email)
                        .Where(a => a.EmailPreferred == true && a.Active == true)
                        .FirstOrDefault();
            }
        }

        /// <summary>
        /// There is no preferred-flag test here: it returns the first linked contact whose Active
        /// is true, or null when none is active or none is linked.
        /// </summary>
        public Contact PreferredContact
        {
            get
            {
                return VendorXContacts.Select(vxc => vxc.Contact).Where(c => c.Active == true).FirstOrDefault();
            }
        }
        #endregion

        #region Validation
        /// <summary>
        /// Per-property check for IDataErrorInfo. It returns a message when a rule fails, and null
        /// when the value passes or the name has no rule. Only VendorName and LeadTimeDays have
        /// rules, so every other name, including Error and IsValid, returns null without reading
        /// any value.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                // Null, empty and whitespace-only names such as a single tab all return the
                // message; a name like "North Supply" passes on to the next check.
                if (propertyName == "VendorName")
                    if (string.IsNullOrEmpty(this.VendorName) || string.IsNullOrWhiteSpace(this.VendorName))
                        return "The Vendor name must be specified";

                // Both bounds are inclusive: 14 produces no message, while 0 or 10000 return
                // "Invalid Lead Time".
                if (propertyName == "LeadTimeDays")
                    if (this.LeadTimeDays < 1 || this.LeadTimeDays > 9999)
                        return "Invalid Lead Time";

                // Reached when the name has no rule or its rule passed.
                return null;
            }
        }

        /// <summary>
        /// Error text for the whole object under IDataErrorInfo, rebuilt on every read from the
        /// indexer results.
        /// </summary>
        public string Error
        {
            get
            {
                System.Text.StringBuilder error = new System.Text.StringBuilder();

                // TypeDescriptor.GetProperties lists the public properties of this instance, and
                // each property name goes to the indexer; null and empty results are dropped. The
                // indexer checks names only and never reads Error or IsValid, so looking up those
                // names here does not recurse.
                foreach (string errorMessage in TypeDescriptor.GetProperties(this).Cast<System.ComponentModel.PropertyDescriptor>()
                                                .Select(prop => this[prop.Name])
                                                .Where(propertyError => !string.IsNullOrEmpty(propertyError)))
                {
                    // The separator is added only after the first message. A new Vendor with a
                    // blank name and LeadTimeDays 0 yields both messages joined by ", " in
                    // property-enumeration order, and a single failing rule yields that message
                    // alone.
                    error.Append(((error.Length != 0) ? ", " : "") + errorMessage);
                }
                // Returns an empty string, not null, when every rule passes.
                return error.ToString();
            }
        }

        /// <summary>
        /// True only when Error is empty; each read reruns the full property scan and every rule.
        /// </summary>
        public bool IsValid
        {
            get { return string.IsNullOrEmpty(this.Error); }
        }



        #endregion


        /// <summary>
        /// Single-line form of the preferred active address, or string.Empty when there is none, so
        /// text bound to this property never receives null.
        /// </summary>
        public string OneLinePreferredAddress
        {
            get
            {
                // PreferredAddress is evaluated twice, once for the test and once for the value,
                // and each evaluation runs its query over the address links again.
                if (PreferredAddress != null)
                    return PreferredAddress.OneLineAddress;
                else
                    return string.Empty;
            }
        }
    } // end of class Vendor
} // end of namespace TALLARIO.DataLayer
