/*
 * Every setting lives in a private field and is exposed through a property whose setter stores the
 * value and then raises PropertyChanged with its own name. Bound views are refreshed this way, and
 * no setter validates or compares values. Validation is pull-based: the IDataErrorInfo indexer
 * checks one property by name, Error runs that indexer over every public property name and joins
 * the messages, and IsValid is true only when that joined text is empty. Navigation collections
 * are created lazily as empty sets, and the Preferred* accessors read them. POSTimeoutSeconds
 * packs two settings into one signed number, which POSTimeoutSecondsAbsoluteValue and LogOut take
 * apart and put back together.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Axis.Shared.Common.Helpers;

#endregion

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Implements INotifyPropertyChanged so bindings see every assignment, and IDataErrorInfo so a
    /// binding that asks for data errors can query the indexer per property and Error for the whole
    /// object.
    /// </summary>
    public class CompanyStore : DataLayerBase, INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Store key value; ToString returns it, so a store shows as its number, for example "42".
        /// </summary>
        private int _CompanyStoreID;
        private int _CompanyID;
        /// <summary>
        /// String fields start as empty text, so a fresh instance reads "" rather than null; only
        /// StoreName, StoreNumber, BasePath and EmailCloudNotification are ever checked by the
        /// indexer.
        /// </summary>
        private string _StoreKey = string.Empty;
        private string _StoreName = string.Empty;
        private string _StoreNumber = string.Empty;
        private int _WorkWeekStartDay;
        private string _BasePath = string.Empty;
        private string _SMTPOut = string.Empty;
        private string _OutgoingEmailUsername = string.Empty;
        private string _OutgoingEmailPassword = string.Empty;
        private string _ReturnEmailAddr = string.Empty;
        /// <summary>
        /// Holds two settings in one number: the magnitude is the timeout and a negative sign means
        /// LogOut is on, so -300 reads as a 300 second timeout with LogOut true and 300 as the same
        /// timeout with LogOut false.
        /// </summary>
        private int _POSTimeoutSeconds;
        /// <summary>
        /// Whole-number percents; the indexer accepts 0 through 100 inclusive for this one and the
        /// special-order one, and nothing else here bounds them.
        /// </summary>
        private int _LayawayDownPmtPct;
        private int _SpecialOrderDownPmtPct;
        private string _QbPtFileName = string.Empty;
        private string _QbPtFilePath = string.Empty;
        /// <summary>
        /// Nullable dates, so null means unset; no rule in the indexer looks at any of the three.
        /// </summary>
        private DateTime? _InstallationDate;
        private DateTime? _ConversionDate;
        private DateTime? _AccountingPostingPeriodCutoffDate;
        private string _PBlock = string.Empty;
        /// <summary>
        /// Null passes validation because lifted comparisons against null are false; a set value
        /// must lie between 0 and 9999999 inclusive.
        /// </summary>
        private decimal? _GiftCardLimit;
        /// <summary>
        /// Null passes the indexer's check for both waiting-day fields; a set value must lie
        /// between 0 and 1000 inclusive.
        /// </summary>
        private int? _LongGunWaitingDays;
        private int? _HandGunWaitingDays;
        /// <summary>
        /// Audit values are written only through their setters; nothing in this class fills the
        /// user, time or machine name on its own.
        /// </summary>
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// Unlike the integer percents, this is a decimal fraction checked against 0 to 1
        /// inclusive, so 0.15 passes and 15 fails.
        /// </summary>
        private decimal _DiscountLimitPct;
        /// <summary>
        /// Notice and advance counts are plain ints with no checks here; any value, negative ones
        /// included, is stored as given.
        /// </summary>
        private int _MembershipExpirationNotice;
        private int _LayawayPaymentDueNotice;
        private int _BirthdayCardAdvance;
        private int _CreditCardExpirationNotice;
        private int _HouseAccountDueNotice;
        private string _EmailAddrBoundBookPrintNotice = string.Empty;
        private bool _ClassRegistrationCloud;
        private bool _GiftCardPurchaseCloud;
        private bool _ListNewGunsOnline;
        private bool _ListUsedGunsOnline;
        private bool _RangeReservationsCloud;
        private string _EmailAddrFed33104 = string.Empty;
        private string _EmailAddrCLEO33104 = string.Empty;
        private string _FaxNumberFed331012 = string.Empty;
        private long _LastSynchTick;
        private string _POSBackground = string.Empty;
        private string _EmailReceiving = string.Empty;
        private string _EmailPurchasing = string.Empty;
        private string _EmailFirearms = string.Empty;
        private string _EmailStoreManager = string.Empty;
        private string _ServerName = string.Empty;
        /// <summary>
        /// Restocking percents have no indexer rule, unlike the down-payment percents, so any int
        /// is accepted.
        /// </summary>
        private int _LayawayRestockingPct;
        private int _SpecialOrderRestockingPct;
        private string _PasswordPolicy = string.Empty;
        /// <summary>
        /// The port is not range-checked here; any int value is stored.
        /// </summary>
        private int _SMTPPort;
        private bool _AutoPrintFirearmReceipt;
        private string _DataCenterVersion = string.Empty;
        private string _RegisterVersion = string.Empty;
        private bool _GenderRequired;
        private bool _ShowOverShortAmounts;
        private bool _PrintCustomerPhoneNumberOnReceipt;
        private bool _LayawayTaxDueAtInception;
        private bool _EnableSSL;
        /// <summary>
        /// Three-state flags: null is distinct from false and the class sets no default, so readers
        /// must decide how to treat null.
        /// </summary>
        private bool? _RequireCustomer;
        private bool? _AutomaticPay;
        private string _DbVersion = string.Empty;
        private byte _AccountingType;
        private bool _PrintLabelsInReceivingDefault;
        private bool _PrintLabelsInInvoicingDefault;
        private bool? _IsVendorProductDetailsDisabled;
        private bool _IsInstalledStore;
        private bool _IsMultistoreEnabled;
        /// <summary>
        /// A byte, so the type itself limits the value to 0 through 255; a caller casting a larger
        /// int in unchecked code gets it wrapped, for example 300 becomes 44.
        /// </summary>
        private byte _SalesOrderLockMinutes;
        private bool _IsApiEnabled;
        private bool _IsQuickLoginEnabled;
        /// <summary>
        /// The indexer checks this as a comma-separated address list and also rejects any doubled
        /// comma.
        /// </summary>
        private string _EmailCloudNotification = string.Empty;
        private int? _VendorID;
        private bool _ReceiveFirearmSerialNumber;
        private bool _ReceiveNonFirearmSerialNumber;
        private bool _IsCreditHoldEnabled;
        private bool _TaxOutboundTradeFullAmount;
        /// <summary>
        /// Renewal day counts have no rule in the indexer and accept any int.
        /// </summary>
        private int _RenewalDaysBefore;
        private int _RenewalDaysAfter;
        private bool _EmailRequired;
        private bool _IsOverbookingAllowed;
        /// <summary>
        /// Navigation backing fields; the collection ones stay null until their property getter
        /// first runs, and the single-object ones stay null until assigned.
        /// </summary>
        private Company _Company;
        private ICollection<CompanyStoreXAddress> _CompanyStoreXAddresses;
        private ICollection<CompanyStoreXEmail> _CompanyStoreXEmails;
        private ICollection<CompanyStoreXPhone> _CompanyStoreXPhones;
        private ICollection<CompanyStoreXURL> _CompanyStoreXURLs;
        private ICollection<AccountTypeAssociation> _AccountTypeAssociations;
        private ICollection<FileInformation> _FileInformations;
        private Vendor _Vendor;
        private ICollection<CentralizedPurchaseOrderDetailDistribution> _CentralizedPurchaseOrderDetailDistributions;

        /// <summary>
        /// All defaults come from the field initialisers; collections are not created here but on
        /// their first read.
        /// </summary>
        public CompanyStore()
        {

        }

        #region INotifyPropertyChanged Implementation

        /// <summary>
        /// Raised by every property setter, including navigation setters and the two
        /// POSTimeoutSeconds views, whether or not the value actually changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// With no handler attached the event field is null, so the check skips the call instead of
        /// invoking a null delegate.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each scalar property below follows one pattern: assign the field, then raise
        /// PropertyChanged with the property's own name. Assigning the same value again still
        /// notifies, and an out-of-range value is stored as is; only a later indexer lookup reports
        /// it.
        /// </summary>
        public int CompanyStoreID
        {
            get { return _CompanyStoreID; }
            set
            {
                _CompanyStoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStoreID"));
            }
        }

        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        /// <summary>
        /// No rule in the indexer covers StoreKey, so empty or whitespace text is accepted here.
        /// </summary>
        public string StoreKey
        {
            get { return _StoreKey; }
            set
            {
                _StoreKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreKey"));
            }
        }

        /// <summary>
        /// Empty or whitespace-only text is stored without complaint; the indexer reports it when
        /// asked for "StoreName".
        /// </summary>
        public string StoreName
        {
            get { return _StoreName; }
            set
            {
                _StoreName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreName"));
            }
        }

        public string StoreNumber
        {
            get { return _StoreNumber; }
            set
            {
                _StoreNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreNumber"));
            }
        }

        public int WorkWeekStartDay
        {
            get { return _WorkWeekStartDay; }
            set
            {
                _WorkWeekStartDay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WorkWeekStartDay"));
            }
        }

        /// <summary>
        /// BasePath must not be blank when checked through the indexer, but the setter stores any
        /// value, null included.
        /// </summary>
        public string BasePath
        {
            get { return _BasePath; }
            set
            {
                _BasePath = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BasePath"));
            }
        }

        public string SMTPOut
        {
            get { return _SMTPOut; }
            set
            {
                _SMTPOut = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SMTPOut"));
            }
        }

        public string OutgoingEmailUsername
        {
            get { return _OutgoingEmailUsername; }
            set
            {
                _OutgoingEmailUsername = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutgoingEmailUsername"));
            }
        }

        public string OutgoingEmailPassword
        {
            get { return _OutgoingEmailPassword; }
            set
            {
                _OutgoingEmailPassword = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OutgoingEmailPassword"));
            }
        }

        public string ReturnEmailAddr
        {
            get { return _ReturnEmailAddr; }
            set
            {
                _ReturnEmailAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnEmailAddr"));
            }
        }

        /// <summary>
        /// Raises only its own name; views bound to LogOut or POSTimeoutSecondsAbsoluteValue get no
        /// notice from this setter even though both read this value.
        /// </summary>
        public int POSTimeoutSeconds
        {
            get { return _POSTimeoutSeconds; }
            set
            {
                _POSTimeoutSeconds = value;
                OnPropertyChanged(new PropertyChangedEventArgs("POSTimeoutSeconds"));
            }
        }

        /// <summary>
        /// Assigning 150 is stored and notified like any other value; the out-of-range state shows
        /// only when the indexer is asked for "LayawayDownPmtPct".
        /// </summary>
        public int LayawayDownPmtPct
        {
            get { return _LayawayDownPmtPct; }
            set
            {
                _LayawayDownPmtPct = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LayawayDownPmtPct"));
            }
        }

        public int SpecialOrderDownPmtPct
        {
            get { return _SpecialOrderDownPmtPct; }
            set
            {
                _SpecialOrderDownPmtPct = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDownPmtPct"));
            }
        }

        public string QbPtFileName
        {
            get { return _QbPtFileName; }
            set
            {
                _QbPtFileName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QbPtFileName"));
            }
        }

        public string QbPtFilePath
        {
            get { return _QbPtFilePath; }
            set
            {
                _QbPtFilePath = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QbPtFilePath"));
            }
        }

        public DateTime? InstallationDate
        {
            get { return _InstallationDate; }
            set
            {
                _InstallationDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InstallationDate"));
            }
        }

        public DateTime? ConversionDate
        {
            get { return _ConversionDate; }
            set
            {
                _ConversionDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ConversionDate"));
            }
        }

        public DateTime? AccountingPostingPeriodCutoffDate
        {
            get { return _AccountingPostingPeriodCutoffDate; }
            set
            {
                _AccountingPostingPeriodCutoffDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingPostingPeriodCutoffDate"));
            }
        }

        public string PBlock
        {
            get { return _PBlock; }
            set
            {
                _PBlock = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PBlock"));
            }
        }

        /// <summary>
        /// Nullable, so clearing the limit with null is stored and passes the indexer's range
        /// check.
        /// </summary>
        public decimal? GiftCardLimit
        {
            get { return _GiftCardLimit; }
            set
            {
                _GiftCardLimit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GiftCardLimit"));
            }
        }

        public int? LongGunWaitingDays
        {
            get { return _LongGunWaitingDays; }
            set
            {
                _LongGunWaitingDays = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LongGunWaitingDays"));
            }
        }

        public int? HandGunWaitingDays
        {
            get { return _HandGunWaitingDays; }
            set
            {
                _HandGunWaitingDays = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HandGunWaitingDays"));
            }
        }

        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        /// <summary>
        /// Stored as a fraction; a caller entering a whole percent such as 20 will fail the
        /// indexer's 0 to 1 rule.
        /// </summary>
        public decimal DiscountLimitPct
        {
            get { return _DiscountLimitPct; }
            set
            {
                _DiscountLimitPct = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountLimitPct"));
            }
        }

        public int MembershipExpirationNotice
        {
            get { return _MembershipExpirationNotice; }
            set
            {
                _MembershipExpirationNotice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipExpirationNotice"));
            }
        }

        public int LayawayPaymentDueNotice
        {
            get { return _LayawayPaymentDueNotice; }
            set
            {
                _LayawayPaymentDueNotice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LayawayPaymentDueNotice"));
            }
        }

        public int BirthdayCardAdvance
        {
            get { return _BirthdayCardAdvance; }
            set
            {
                _BirthdayCardAdvance = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BirthdayCardAdvance"));
            }
        }

        public int CreditCardExpirationNotice
        {
            get { return _CreditCardExpirationNotice; }
            set
            {
                _CreditCardExpirationNotice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CreditCardExpirationNotice"));
            }
        }

        public int HouseAccountDueNotice
        {
            get { return _HouseAccountDueNotice; }
            set
            {
                _HouseAccountDueNotice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HouseAccountDueNotice"));
            }
        }

        public string EmailAddrBoundBookPrintNotice
        {
            get { return _EmailAddrBoundBookPrintNotice; }
            set
            {
                _EmailAddrBoundBookPrintNotice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailAddrBoundBookPrintNotice"));
            }
        }

        public bool ClassRegistrationCloud
        {
            get { return _ClassRegistrationCloud; }
            set
            {
                _ClassRegistrationCloud = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassRegistrationCloud"));
            }
        }

        public bool GiftCardPurchaseCloud
        {
            get { return _GiftCardPurchaseCloud; }
            set
            {
                _GiftCardPurchaseCloud = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GiftCardPurchaseCloud"));
            }
        }

        public bool ListNewGunsOnline
        {
            get { return _ListNewGunsOnline; }
            set
            {
                _ListNewGunsOnline = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ListNewGunsOnline"));
            }
        }

        public bool ListUsedGunsOnline
        {
            get { return _ListUsedGunsOnline; }
            set
            {
                _ListUsedGunsOnline = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ListUsedGunsOnline"));
            }
        }

        public bool RangeReservationsCloud
        {
            get { return _RangeReservationsCloud; }
            set
            {
                _RangeReservationsCloud = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeReservationsCloud"));
            }
        }

        public string EmailAddrFed33104
        {
            get { return _EmailAddrFed33104; }
            set
            {
                _EmailAddrFed33104 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailAddrFed33104"));
            }
        }

        public string EmailAddrCLEO33104
        {
            get { return _EmailAddrCLEO33104; }
            set
            {
                _EmailAddrCLEO33104 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailAddrCLEO33104"));
            }
        }

        public string FaxNumberFed331012
        {
            get { return _FaxNumberFed331012; }
            set
            {
                _FaxNumberFed331012 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FaxNumberFed331012"));
            }
        }

        /// <summary>
        /// A long with no rule attached; the class never updates it on its own.
        /// </summary>
        public long LastSynchTick
        {
            get { return _LastSynchTick; }
            set
            {
                _LastSynchTick = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastSynchTick"));
            }
        }

        public string POSBackground
        {
            get { return _POSBackground; }
            set
            {
                _POSBackground = value;
                OnPropertyChanged(new PropertyChangedEventArgs("POSBackground"));
            }
        }

        public string EmailReceiving
        {
            get { return _EmailReceiving; }
            set
            {
                _EmailReceiving = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailReceiving"));
            }
        }

        public string EmailPurchasing
        {
            get { return _EmailPurchasing; }
            set
            {
                _EmailPurchasing = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailPurchasing"));
            }
        }

        public string EmailFirearms
        {
            get { return _EmailFirearms; }
            set
            {
                _EmailFirearms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailFirearms"));
            }
        }

        public string EmailStoreManager
        {
            get { return _EmailStoreManager; }
            set
            {
                _EmailStoreManager = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailStoreManager"));
            }
        }

        public string ServerName
        {
            get { return _ServerName; }
            set
            {
                _ServerName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ServerName"));
            }
        }

        public int LayawayRestockingPct
        {
            get { return _LayawayRestockingPct; }
            set
            {
                _LayawayRestockingPct = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LayawayRestockingPct"));
            }
        }

        public int SpecialOrderRestockingPct
        {
            get { return _SpecialOrderRestockingPct; }
            set
            {
                _SpecialOrderRestockingPct = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderRestockingPct"));
            }
        }

        public string PasswordPolicy
        {
            get { return _PasswordPolicy; }
            set
            {
                _PasswordPolicy = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PasswordPolicy"));
            }
        }

        public int SMTPPort
        {
            get { return _SMTPPort; }
            set
            {
                _SMTPPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SMTPPort"));
            }
        }

        public bool AutoPrintFirearmReceipt
        {
            get { return _AutoPrintFirearmReceipt; }
            set
            {
                _AutoPrintFirearmReceipt = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AutoPrintFirearmReceipt"));
            }
        }

        public string DataCenterVersion
        {
            get { return _DataCenterVersion; }
            set
            {
                _DataCenterVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataCenterVersion"));
            }
        }

        public string RegisterVersion
        {
            get { return _RegisterVersion; }
            set
            {
                _RegisterVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RegisterVersion"));
            }
        }

        public bool GenderRequired
        {
            get { return _GenderRequired; }
            set
            {
                _GenderRequired = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GenderRequired"));
            }
        }

        public bool ShowOverShortAmounts
        {
            get { return _ShowOverShortAmounts; }
            set
            {
                _ShowOverShortAmounts = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShowOverShortAmounts"));
            }
        }

        public bool PrintCustomerPhoneNumberOnReceipt
        {
            get { return _PrintCustomerPhoneNumberOnReceipt; }
            set
            {
                _PrintCustomerPhoneNumberOnReceipt = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrintCustomerPhoneNumberOnReceipt"));
            }
        }

        public bool LayawayTaxDueAtInception
        {
            get { return _LayawayTaxDueAtInception; }
            set
            {
                _LayawayTaxDueAtInception = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LayawayTaxDueAtInception"));
            }
        }

        public bool EnableSSL
        {
            get { return _EnableSSL; }
            set
            {
                _EnableSSL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EnableSSL"));
            }
        }

        /// <summary>
        /// Accepts null as a third state, and the setter raises a notification for it like for true
        /// and false.
        /// </summary>
        public bool? RequireCustomer
        {
            get { return _RequireCustomer; }
            set
            {
                _RequireCustomer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RequireCustomer"));
            }
        }

        public bool? AutomaticPay
        {
            get { return _AutomaticPay; }
            set
            {
                _AutomaticPay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AutomaticPay"));
            }
        }


        public string DbVersion
        {
            get { return _DbVersion; }
            set
            {
                _DbVersion = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DbVersion"));
            }
        }

        public byte AccountingType
        {
            get { return _AccountingType; }
            set
            {
                _AccountingType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingType"));
            }
        }

        public bool PrintLabelsInReceivingDefault
        {
            get { return _PrintLabelsInReceivingDefault; }
            set
            {
                _PrintLabelsInReceivingDefault = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrintLabelsInReceivingDefault"));
            }
        }

        public bool PrintLabelsInInvoicingDefault
        {
            get { return _PrintLabelsInInvoicingDefault; }
            set
            {
                _PrintLabelsInInvoicingDefault = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrintLabelsInInvoicingDefault"));
            }
        }

        public bool? IsVendorProductDetailsDisabled
        {
            get { return _IsVendorProductDetailsDisabled; }
            set
            {
                _IsVendorProductDetailsDisabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsVendorProductDetailsDisabled"));
            }
        }

        public bool IsInstalledStore
        {
            get { return _IsInstalledStore; }
            set
            {
                _IsInstalledStore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsInstalledStore"));
            }
        }

        public bool IsMultistoreEnabled
        {
            get { return _IsMultistoreEnabled; }
            set
            {
                _IsMultistoreEnabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsMultistoreEnabled"));
            }
        }

        /// <summary>
        /// Limited to 0 through 255 by its byte type, with no further check in the indexer.
        /// </summary>
        public byte SalesOrderLockMinutes
        {
            get { return _SalesOrderLockMinutes; }
            set
            {
                _SalesOrderLockMinutes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderLockMinutes"));
            }
        }

        public bool IsApiEnabled
        {
            get { return _IsApiEnabled; }
            set
            {
                _IsApiEnabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsApiEnabled"));
            }
        }

        public bool IsQuickLoginEnabled
        {
            get { return _IsQuickLoginEnabled; }
            set
            {
                _IsQuickLoginEnabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsQuickLoginEnabled"));
            }
        }

        /// <summary>
        /// Stored as given; the comma-separated check runs only through the indexer.
        /// </summary>
        public string EmailCloudNotification
        {
            get { return _EmailCloudNotification; }
            set
            {
                _EmailCloudNotification = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailCloudNotification"));
            }
        }

        /// <summary>
        /// Nullable, so a store with no linked vendor keeps null here; the Vendor setter does not
        /// change it.
        /// </summary>
        public int? VendorID
        {
            get { return _VendorID; }
            set
            {
                _VendorID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorID"));
            }
        }

        public bool ReceiveFirearmSerialNumber
        {
            get { return _ReceiveFirearmSerialNumber; }
            set
            {
                _ReceiveFirearmSerialNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceiveFirearmSerialNumber"));
            }
        }

        public bool ReceiveNonFirearmSerialNumber
        {
            get { return _ReceiveNonFirearmSerialNumber; }
            set
            {
                _ReceiveNonFirearmSerialNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceiveNonFirearmSerialNumber"));
            }
        }

        public bool IsCreditHoldEnabled
        {
            get { return _IsCreditHoldEnabled; }
            set
            {
                _IsCreditHoldEnabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsCreditHoldEnabled"));
            }
        }

        public bool TaxOutboundTradeFullAmount
        {
            get { return _TaxOutboundTradeFullAmount; }
            set
            {
                _TaxOutboundTradeFullAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TaxOutboundTradeFullAmount"));
            }
        }

        /// <summary>
        /// Written with expanded braces but behaves like every other scalar property: store, then
        /// notify.
        /// </summary>
        public int RenewalDaysBefore
        {
            get
            {
                return _RenewalDaysBefore;
            }
            set
            {
                _RenewalDaysBefore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RenewalDaysBefore"));
            }
        }

        public int RenewalDaysAfter
        {
            get
            {
                return _RenewalDaysAfter;
            }
            set
            {
                _RenewalDaysAfter = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RenewalDaysAfter"));
            }
        }

        public bool EmailRequired
        {
            get { return _EmailRequired; }
            set
            {
                _EmailRequired = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailRequired"));
            }
        }

        /// <summary>
        /// Last scalar setting; like the rest it is stored and notified with no check.
        /// </summary>
        public bool IsOverbookingAllowed
        {
            get { return _IsOverbookingAllowed; }
            set
            {
                _IsOverbookingAllowed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsOverbookingAllowed"));
            }
        }


        #endregion

        #region Navigation Properties

        /// <summary>
        /// Virtual, which Entity Framework needs to substitute a proxy for lazy loading; assigning
        /// a Company does not change CompanyID, and neither setter updates the other.
        /// </summary>
        public virtual Company Company
        {
            get { return _Company; }
            set
            {
                _Company = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Company"));
            }
        }

        /// <summary>
        /// On first read the getter creates an empty HashSet, so callers can add links without a
        /// null check; that creation raises no PropertyChanged. The setter accepts null, and the
        /// next read replaces it with a fresh empty set.
        /// </summary>
        public virtual ICollection<CompanyStoreXAddress> CompanyStoreXAddresses
        {
            get
            {
                if (_CompanyStoreXAddresses == null)
                {
                    _CompanyStoreXAddresses = new HashSet<CompanyStoreXAddress>();
                }
                return _CompanyStoreXAddresses;
            }
            set
            {
                _CompanyStoreXAddresses = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStoreXAddresses"));
            }
        }

        /// <summary>
        /// Same lazy creation as the address links: null becomes an empty HashSet on read, without
        /// a notification.
        /// </summary>
        public virtual ICollection<CompanyStoreXEmail> CompanyStoreXEmails
        {
            get
            {
                if (_CompanyStoreXEmails == null)
                {
                    _CompanyStoreXEmails = new HashSet<CompanyStoreXEmail>();
                }
                return _CompanyStoreXEmails;
            }
            set
            {
                _CompanyStoreXEmails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStoreXEmails"));
            }
        }

        /// <summary>
        /// Same lazy creation as the other link collections; PreferredPhone reads through this
        /// getter, so asking for it never sees null.
        /// </summary>
        public virtual ICollection<CompanyStoreXPhone> CompanyStoreXPhones
        {
            get
            {
                if (_CompanyStoreXPhones == null)
                {
                    _CompanyStoreXPhones = new HashSet<CompanyStoreXPhone>();
                }
                return _CompanyStoreXPhones;
            }
            set
            {
                _CompanyStoreXPhones = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStoreXPhones"));
            }
        }

        /// <summary>
        /// Same lazy creation as the other link collections; PreferredURL reads through this
        /// getter.
        /// </summary>
        public virtual ICollection<CompanyStoreXURL> CompanyStoreXURLs
        {
            get
            {
                if (_CompanyStoreXURLs == null)
                {
                    _CompanyStoreXURLs = new HashSet<CompanyStoreXURL>();
                }
                return _CompanyStoreXURLs;
            }
            set
            {
                _CompanyStoreXURLs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStoreXURLs"));
            }
        }

        /// <summary>
        /// Lazily created like the link collections; nothing else in this class reads it.
        /// </summary>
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
                OnPropertyChanged(new PropertyChangedEventArgs("AccountTypeAssociations"));
            }
        }

        /// <summary>
        /// Lazily created on first read; nothing else in this class reads it.
        /// </summary>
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
                OnPropertyChanged(new PropertyChangedEventArgs("FileInformations"));
            }
        }

        /// <summary>
        /// Virtual for the same proxy reason as Company; setting it leaves VendorID as it was.
        /// </summary>
        public virtual Vendor Vendor
        {
            get { return _Vendor; }
            set
            {
                _Vendor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vendor"));
            }
        }

        /// <summary>
        /// Lazily created on first read; nothing in this class reads it.
        /// </summary>
        public virtual ICollection<CentralizedPurchaseOrderDetailDistribution> CentralizedPurchaseOrderDetailDistributions
        {
            get
            {
                if (_CentralizedPurchaseOrderDetailDistributions == null)
                {
                    _CentralizedPurchaseOrderDetailDistributions = new HashSet<CentralizedPurchaseOrderDetailDistribution>();
                }
                return _CentralizedPurchaseOrderDetailDistributions;
            }
            set
            {
                _CentralizedPurchaseOrderDetailDistributions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrderDetailDistributions"));
            }
        }

        #endregion

        #region Methods and Accessors

        /// <summary>
        /// Returns only the numeric key, so two instances with the same CompanyStoreID print alike,
        /// and an unsaved store prints "0".
        /// </summary>
        public override string ToString()
        {
            return CompanyStoreID.ToString();
        }

        /// <summary>
        /// Projects each address link to its Address and returns the first that is both preferred
        /// and active, or null when none match. The set is a HashSet by default, so if several
        /// addresses qualify, which one comes back is not defined.
        /// </summary>
        public Address PreferredAddress
        {
            get
            {
                // Every link must have its Address present, since the filter dereferences it;
                // reading the property also triggers the lazy creation of the link set.
                return CompanyStoreXAddresses.Select(vxa => vxa.Address).Where(a => a.AddressPreferred && a.Active).FirstOrDefault();
            }
        }

        /// <summary>
        /// Same rule as PreferredAddress: first preferred and active phone, or null, with no
        /// defined choice among several matches.
        /// </summary>
        public Phone PreferredPhone
        {
            get
            {
                return CompanyStoreXPhones.Select(vxp => vxp.Phone).Where(a => a.PhonePreferred && a.Active).FirstOrDefault();
            }
        }

        /// <summary>
        /// First preferred and active email from the links, or null; each link must carry its Email
        /// for the filter to read it.
        /// </summary>
        public Email PreferredEmail
        {
            get
            {
                return CompanyStoreXEmails.Select(vxe => vxe.Email).Where(a => a.EmailPreferred && a.Active).FirstOrDefault();
            }
        }

        /// <summary>
        /// First preferred and active URL from the links, or null; like the other Preferred
        /// accessors it is computed on every read, not cached.
        /// </summary>
        public URL PreferredURL
        {
            get
            {
                return CompanyStoreXURLs.Select(vxe => vxe.URL).Where(a => a.URLPreferred && a.Active).FirstOrDefault();
            }
        }

        /// <summary>
        /// Checks one property by name and returns the first failing message, or null when the
        /// value passes or the name has no rule. Each name matches at most one block, so only one
        /// message can come back. Error calls this once per public property name.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                // An int, widened to decimal when compared with GiftCardLimit and printed as
                // 9999999 in the message.
                var maxDecimalValue = 9999999;
                if (propertyName == "StoreName")
                {
                    // A whitespace-only name such as "   " fails as well as an empty one.
                    if (string.IsNullOrEmpty(StoreName) || string.IsNullOrWhiteSpace(StoreName))
                        return "The Store Name must be specified";
                }

                if (propertyName == "StoreNumber")
                {
                    if (string.IsNullOrEmpty(StoreNumber) || string.IsNullOrWhiteSpace(StoreNumber))
                        return "The Store Number must be specified";
                }
                // Both bounds are inclusive: 0 and 100 pass, while -1 and 101 fail.
                if (propertyName == "LayawayDownPmtPct")
                {
                    if (LayawayDownPmtPct < 0)
                    {
                        return "Layaway Down Payment Percent must be 0 or greater.";
                    }
                    else if (LayawayDownPmtPct > 100)
                    {
                        return "Layaway Down Payment Percent must be less than 100.";
                    }
                }

                // Both ends are inclusive, so 0 and 1 pass; -0.1 and 1.5 return the same message.
                if (propertyName == "DiscountLimitPct")
                {
                    if (DiscountLimitPct < 0)
                    {
                        return "Discount Limit Pct. must be between 0 and 1.";
                    }
                    else if (DiscountLimitPct > 1)
                    {
                        return "Discount Limit Pct. must be between 0 and 1.";
                    }
                }

                // For null both lifted comparisons are false, so an unset value passes; 1000
                // passes and 1001 fails.
                if (propertyName == "LongGunWaitingDays")
                {
                    if (LongGunWaitingDays < 0)
                    {
                        return "Long Gun Waiting Days must be 0 or greater.";
                    }
                    else if (LongGunWaitingDays > 1000)
                    {
                        return "Long Gun Waiting Days must be less than 1000.";
                    }
                }

                // Same rule as the long-gun days: null passes and the allowed range is 0 through
                // 1000 inclusive.
                if (propertyName == "HandGunWaitingDays")
                {
                    if (HandGunWaitingDays < 0)
                    {
                        return "Hand Gun Waiting Days must be 0 or greater.";
                    }
                    else if (HandGunWaitingDays > 1000)
                    {
                        return "Hand Gun Waiting Days must be less than 1000.";
                    }
                }

                // Same inclusive 0 through 100 range as the layaway percent.
                if (propertyName == "SpecialOrderDownPmtPct")
                {
                    if (SpecialOrderDownPmtPct < 0)
                    {
                        return "Special Order Down Payment Percent must be 0 or greater.";
                    }
                    else if (SpecialOrderDownPmtPct > 100)
                    {
                        return "Special Order Down Payment Percent must be less than 100.";
                    }
                }
                // Catches null, empty and whitespace-only paths with one test.
                if (propertyName == "BasePath")
                {
                    if (string.IsNullOrWhiteSpace(BasePath))
                    {
                        return "Base Path must be specified";
                    }
                }

                // Null passes, since both comparisons are false; 9999999.00 passes and 10000000
                // fails, giving "Maximum Gift Card Amount must be between 0 and 9999999.".
                if (propertyName == "GiftCardLimit")
                {
                    if (GiftCardLimit < 0.0M || GiftCardLimit > maxDecimalValue)
                    {
                        return "Maximum Gift Card Amount must be between 0 and " + maxDecimalValue + ".";
                    }
                }

                if (propertyName == "EmailCloudNotification")
                {
                    if (!ValidationHelper.IsValidEmailCommaSeparated(EmailCloudNotification) || EmailCloudNotification.Contains(",,"))
                    {
                        return "Email Cloud Notificaton must be a valid email address";
                    }
                }
                // Any unmatched name, and any value within range, ends here; a null return tells
                // the IDataErrorInfo caller there is no error.
                return null;
            }
        }

        /// <summary>
        /// Builds one text from every property-level message, so an empty result means all rules
        /// pass.
        /// </summary>
        public string Error
        {
            get
            {
                StringBuilder errorMessages = new StringBuilder();

                // TypeDescriptor lists the public properties, including navigation and computed
                // ones, but only their names go to the indexer. No other getter runs, and names
                // without a rule add nothing. Messages appear in the order the descriptor returns
                // the properties.
                foreach (string propertyError in
                        from prop
                            in TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>()
                        select this[prop.Name] into propertyError
                        where !string.IsNullOrEmpty(propertyError)
                        select propertyError)
                {
                    // A separator goes before every message but the first; blank StoreName and
                    // BasePath give "The Store Name must be specified, Base Path must be
                    // specified".
                    errorMessages.Append((errorMessages.Length != 0 ? ", " : "")
                        + propertyError);
                }
                return errorMessages.ToString();
            }
        }

        /// <summary>
        /// Runs the full Error scan on every read, so each call re-checks all rules against current
        /// values.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return string.IsNullOrEmpty(Error);
            }
        }

        /// <summary>
        /// Fixed file names shared by all instances; they are not stored per store.
        /// </summary>
        public static string LogoFilename { get { return "logo.png"; } }
        public static string ReceiptLogoFilename { get { return "logo.bmp"; } }

        /// <summary>
        /// Exposes the timeout without its sign, so -300 and 300 both read as 300. Math.Abs throws
        /// OverflowException if POSTimeoutSeconds holds int.MinValue.
        /// </summary>
        public int POSTimeoutSecondsAbsoluteValue
        {
            get { return Math.Abs(POSTimeoutSeconds); }
            set
            {
                // Reads the current sign before writing, so the LogOut flag survives a new
                // timeout: at -300, assigning 120 stores -120, and at 300 it stores 120. A
                // negative input loses its sign first, so -60 acts like 60.
                if (POSTimeoutSeconds < 0)
                {
                    POSTimeoutSeconds = -Math.Abs(value);
                }
                else
                {
                    POSTimeoutSeconds = Math.Abs(value);
                }
                // The POSTimeoutSeconds setter above has already notified under its own name, so
                // each assignment raises two events.
                OnPropertyChanged(new PropertyChangedEventArgs("POSTimeoutSecondsAbsoluteValue"));
            }
        }

        /// <summary>
        /// True exactly when the stored timeout is negative; a timeout of 0 always reads as false.
        /// </summary>
        public bool LogOut
        {
            get { return POSTimeoutSeconds < 0; }
            set
            {
                if (value)
                {
                    // Keeps the magnitude and forces the sign negative, so 300 becomes -300. With
                    // a timeout of 0 the result is still 0, so LogOut reads false right after
                    // being set to true.
                    POSTimeoutSeconds = -Math.Abs(POSTimeoutSeconds);
                }
                else
                {
                    // Clears the flag by making the value positive again; -300 becomes 300 and the
                    // timeout length is unchanged.
                    POSTimeoutSeconds = Math.Abs(POSTimeoutSeconds);
                }
                // As with the absolute-value view, this follows the POSTimeoutSeconds
                // notification, so bindings to either name refresh.
                OnPropertyChanged(new PropertyChangedEventArgs("LogOut"));
            }
        }

        #endregion
    }
}
