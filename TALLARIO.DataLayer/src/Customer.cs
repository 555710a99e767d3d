/*
 * Holds one customer's record fields and linked entity collections, and derives the values the
 * sales screen shows from them: preferred address, phone, email, URL and image, name forms,
 * membership labels, waiver ages and multi-line text summaries. Every notifying setter raises
 * PropertyChanged. After Initialize has run, the class also listens to its own event and
 * re-announces FullName when a name part changes. Validation goes through the IDataErrorInfo
 * indexer, which checks names, birth date and ID expiry by property name; Error runs it for every
 * property and IsValid tests the combined text. Totals, the last three transactions and rentals,
 * and the waiver flags are plain state that callers fill in before the summary properties are
 * read.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using System.Text;
using Axis.Shared.Interfaces;
using TALLARIO.DataLayer.Interfaces;
using Axis.Shared.Common.Helpers;


namespace TALLARIO.DataLayer
{
	/// <summary>
	/// Derived properties run their LINQ queries over the collections on every read and cache
	/// nothing, so each read reflects the current contents of the collections.
	/// </summary>
	public class Customer : DataLayerBase, System.ComponentModel.IDataErrorInfo, System.ComponentModel.INotifyPropertyChanged, IStandardFields, ICompanyStore
	{
        /// <summary>
        /// Grace window in days used by the DisplayMembership fallback: a membership that lapsed no
        /// more than this many days ago is still shown. With the default of 90, one that expired 30
        /// days ago qualifies and one that expired 100 days ago does not.
        /// </summary>
        public int RenewalDaysAfter { get; set; } = 90;

        public bool LoadSuspendedTransaction { get; set; } = true;

		// Default Constructor
		
		public Customer()
        {
        }

        #region Fields

        /// <summary>
        /// Raised by every notifying setter. Initialize also attaches this class's own handler to
        /// it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes subscribers only when at least one is attached; with none attached the call does
        /// nothing.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }

		/// <summary>
		/// Backing fields for the scalar columns. String fields start as empty rather than null, so
		/// the Trim calls in FullName, CustomerName and the validation indexer work on a freshly
		/// constructed instance.
		/// </summary>
		private int _CustomerID;
		private int _CompanyID;
		private int _StoreID;
		private string _Prefix = string.Empty;
		private string _LastName = string.Empty;
		private string _FirstName = string.Empty;
		private string _MiddleName = string.Empty;
		private string _CompanyName = string.Empty;
		private string _Suffix = string.Empty;
		/// <summary>
		/// Null means no birth date was entered, which the DateOfBirth check accepts. IsAnonymous
		/// compares this value against DateTime.MaxValue.Date.
		/// </summary>
		private System.Nullable<System.DateTime> _DateOfBirth;
		private int _SalesPerson;
		private string _TaxID = string.Empty;
		private string _AliasID = string.Empty;
		private string _FFL = string.Empty;
		private string _PrimaryIDNumber = string.Empty;
		private string _PrimaryIDSource = string.Empty;
		private string _SecondaryIDNumber = string.Empty;
		private string _SecondaryIDSource = string.Empty;
		private string _Note = string.Empty;
		private string _QbPtID = string.Empty;
		private int _UpdateUserID;
		private System.DateTime _UpdateDateTime;
		private string _UpdateMachineName = string.Empty;
		private bool _Active;
		private string _TertiaryIDNumber = string.Empty;
		private string _TertiaryIDSource = string.Empty;
		private string _Gender = string.Empty;
		/// <summary>
		/// The validation indexer never reports a null expiry date as expired.
		/// </summary>
		private System.Nullable<System.DateTime> _PrimaryIDExpiration;
		private System.Nullable<System.DateTime> _SecondaryIDExpiration;
		private System.Nullable<System.DateTime> _TertiaryIDExpiration;
		private System.Nullable<long> _MemberCardID;
		private System.Guid _DataSyncKey;
		private int _OriginatingStoreId;
		private System.Nullable<int> _TaxExemptCategoryID;
		/// <summary>
		/// Collection backing fields stay null until their property getter is first read; the
		/// getter then allocates an empty HashSet.
		/// </summary>
		private System.Collections.Generic.ICollection<Account> _Accounts;
		private System.Collections.Generic.ICollection<CustomerXAddress> _CustomerXAddresses;
		private System.Collections.Generic.ICollection<CustomerXEmail> _CustomerXEmails;
		private System.Collections.Generic.ICollection<CustomerXPhone> _CustomerXPhones;
		private System.Collections.Generic.ICollection<CustomerXURL> _CustomerXURLs;
		private System.Collections.Generic.ICollection<Form3310> _Form3310;
		private System.Collections.Generic.ICollection<Layaway> _Layaways;
		private System.Collections.Generic.ICollection<MembershipMember> _MembershipMembers;
		private System.Collections.Generic.ICollection<MembershipStat> _MembershipStats;
		private System.Collections.Generic.ICollection<ProductHold> _ProductHolds;
		private System.Collections.Generic.ICollection<RangeClassReservation> _RangeClassReservations;
		private System.Collections.Generic.ICollection<RangeFirearmUse> _RangeFirearmUses;
		private System.Collections.Generic.ICollection<RangeLaneReservation> _RangeLaneReservations;
		private System.Collections.Generic.ICollection<RangeLaneUse> _RangeLaneUses;
		private System.Collections.Generic.ICollection<RangePartyDetail> _RangePartyDetails;
		private System.Collections.Generic.ICollection<RangeWaiver> _RangeWaivers;
		private System.Collections.Generic.ICollection<SerialTrack> _SerialTracks;
		private System.Collections.Generic.ICollection<SpecialOrder> _SpecialOrders;
		private System.Collections.Generic.ICollection<WorkOrder> _WorkOrders;
		private System.Collections.Generic.ICollection<Transaction> _Transactions;
		private System.Collections.Generic.ICollection<CustomerNotDuplicate> _CustomerNotDuplicates;
		/// <summary>
		/// A second collection of the same entity type as the field above, backing a separate
		/// relationship, so the two must be kept apart.
		/// </summary>
		private System.Collections.Generic.ICollection<CustomerNotDuplicate> _CustomerNotDuplicates1;
		private System.Collections.Generic.ICollection<E4473> _E4473;
		private System.Collections.Generic.ICollection<Consignment> _Consignments;
		private System.Collections.Generic.ICollection<FirearmTransaction> _FirearmTransactions;
		private System.Collections.Generic.ICollection<GunsmithFirearmInventory> _GunsmithFirearmInventories;
		private System.Collections.Generic.ICollection<GunsmithFirearmInventory> _GunsmithFirearmInventories1;
		/// <summary>
		/// Three SalesOrder collections, each backing a different relationship: plain, bill-to and
		/// ship-to.
		/// </summary>
		private System.Collections.Generic.ICollection<SalesOrder> _SalesOrders;
        private System.Collections.Generic.ICollection<SalesOrder> _BillToSalesOrders;
		private System.Collections.Generic.ICollection<SalesOrder> _ShipToSalesOrders;
		private System.Collections.Generic.ICollection<ExternalCustomer> _ExternalCustomers;
		private System.Collections.Generic.ICollection<CustomerImage> _CustomerImages;
        /// <summary>
        /// IsAnonymous needs this exact, case-sensitive last name together with a DateOfBirth of
        /// DateTime.MaxValue.Date and Active set to true.
        /// </summary>
        public const string ANONYMOUS_CUSTOMER_LASTNAME = "Anonymous";

		private System.Collections.Generic.ICollection<MembershipMemberRecurring> _MembershipMemberRecurrings;
		private System.Collections.Generic.ICollection<MembershipRecurringPayment> _MembershipRecurringPayments;
		private System.Collections.Generic.ICollection<EmailSent> _EmailSents;
		private System.Collections.Generic.ICollection<Exceptions> _Exceptions;
        private System.Collections.Generic.ICollection<Deposits> _Deposits;
        private System.Collections.Generic.ICollection<CustomerNote> _CustomerNotes;
		/// <summary>
		/// A single reference rather than a collection. Unlike the collections, it is never created
		/// on read and can be null.
		/// </summary>
		private TaxExemptCategory _TaxExemptCategory;

        /// <summary>
        /// Flags for the edit screen's required-expiry highlight. The validation indexer does not
        /// read them.
        /// </summary>
        private bool _primaryIdExpirationRequired;

        private bool _secondaryIdExpirationRequired;

        private bool _tertiaryIdExpirationRequired;

		#endregion

		#region Properties

		// Properties

		// CustomerID
		public int CustomerID
		{
			get { return _CustomerID; }

			// Each scalar setter stores the value and raises PropertyChanged even when the new
			// value equals the old one. Bound views and the class's own handler therefore hear
			// about every assignment.
			set
			{
				_CustomerID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomerID"));
			}
		}

		// CompanyID
		public int CompanyID
		{
			get { return _CompanyID; }

			set
			{
				_CompanyID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
			}
		}

		// StoreID
		public int StoreID
		{
			get { return _StoreID; }

			set
			{
				_StoreID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
			}
		}

		// Prefix
		public string Prefix
		{
			get { return _Prefix; }

			set
			{
				_Prefix = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Prefix"));
			}
		}

		// LastName
		public string LastName
		{
			get { return _LastName; }

			set
			{
				// Raising LastName also leads to a FullName notification, through the handler that
				// Initialize attaches.
				_LastName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LastName"));
			}
		}

		// FirstName
		public string FirstName
		{
			get { return _FirstName; }

			set
			{
				// As with LastName, this notification is re-announced as FullName once Initialize
				// has run.
				_FirstName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FirstName"));
			}
		}

		// MiddleName
		public string MiddleName
		{
			get { return _MiddleName; }

			set
			{
				_MiddleName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MiddleName"));
			}
		}

		// CompanyName
		public string CompanyName
		{
			get { return _CompanyName; }

			set
			{
				_CompanyName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyName"));
			}
		}

		// Suffix
		public string Suffix
		{
			get { return _Suffix; }

			set
			{
				_Suffix = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Suffix"));
			}
		}

		// DateOfBirth
		public System.Nullable<System.DateTime> DateOfBirth
		{
			get { return _DateOfBirth; }

			set
			{
				// Stored without range checks. The 1/1/1753 floor and the no-future rule are
				// reported only through the validation indexer.
				_DateOfBirth = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DateOfBirth"));
			}
		}

		// SalesPerson
		public int SalesPerson
		{
			get { return _SalesPerson; }

			set
			{
				_SalesPerson = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SalesPerson"));
			}
		}

		// TaxID
		public string TaxID
		{
			get { return _TaxID; }

			set
			{
				_TaxID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TaxID"));
			}
		}

		// AliasID
		public string AliasID
		{
			get { return _AliasID; }

			set
			{
				_AliasID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AliasID"));
			}
		}

		// FFL
		public string FFL
		{
			get { return _FFL; }

			set
			{
				_FFL = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FFL"));
			}
		}

		// PrimaryIDNumber
		public string PrimaryIDNumber
		{
			get { return _PrimaryIDNumber; }

			set
			{
				_PrimaryIDNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PrimaryIDNumber"));
			}
		}

		// PrimaryIDSource
		public string PrimaryIDSource
		{
			get { return _PrimaryIDSource; }

			set
			{
				_PrimaryIDSource = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PrimaryIDSource"));
			}
		}

		// SecondaryIdNumber
		public string SecondaryIDNumber
		{
			get { return _SecondaryIDNumber; }

			set
			{
				_SecondaryIDNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SecondaryIDNumber"));
			}
		}

		// SecondaryIdSource
		public string SecondaryIDSource
		{
			get { return _SecondaryIDSource; }

			set
			{
				_SecondaryIDSource = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SecondaryIDSource"));
			}
		}

		// Note
		public string Note
		{
			get { return _Note; }

			set
			{
				_Note = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Note"));
			}
		}

		// QbPtID
		public string QbPtID
		{
			get { return _QbPtID; }

			set
			{
				_QbPtID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QbPtID"));
			}
		}

		// UpdateUserID
		public int UpdateUserID
		{
			get { return _UpdateUserID; }

			set
			{
				_UpdateUserID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID"));
			}
		}

		// UpdateDateTime
		public System.DateTime UpdateDateTime
		{
			get { return _UpdateDateTime; }

			set
			{
				_UpdateDateTime = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime"));
			}
		}

		// UpdateMachineName
		public string UpdateMachineName
		{
			get { return _UpdateMachineName; }

			set
			{
				_UpdateMachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
			}
		}

		// Active
		public bool Active
		{
			get { return _Active; }

			set
			{
				_Active = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Active"));
			}
		}

		// PrimaryIDExpiration
		public System.Nullable<System.DateTime> PrimaryIDExpiration
		{
			get { return _PrimaryIDExpiration; }

			set
			{
				// An expired date is stored as given. It becomes an error only when the indexer is
				// asked about PrimaryIDExpiration.
				_PrimaryIDExpiration = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PrimaryIDExpiration"));
			}
		}

		// SecondaryIDExpiration
		public System.Nullable<System.DateTime> SecondaryIDExpiration
		{
			get { return _SecondaryIDExpiration; }

			set
			{
				_SecondaryIDExpiration = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SecondaryIDExpiration"));
			}
		}

		// TertiaryIDNumber
		public string TertiaryIDNumber
		{
			get { return _TertiaryIDNumber; }

			set
			{
				_TertiaryIDNumber = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TertiaryIDNumber"));
			}
		}

		// TertiaryIDSource
		public string TertiaryIDSource
		{
			get { return _TertiaryIDSource; }

			set
			{
				_TertiaryIDSource = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TertiaryIDSource"));
			}
		}

		// TertiaryIDExpiration
		public System.Nullable<System.DateTime> TertiaryIDExpiration
		{
			get { return _TertiaryIDExpiration; }

			set
			{
				_TertiaryIDExpiration = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TertiaryIDExpiration"));
			}
		}

		// Gender
		public string Gender
		{
			get { return _Gender; }

			set
			{
				_Gender = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Gender"));
			}
		}

		// MemberCardID
		public System.Nullable<long> MemberCardID
		{
			get { return _MemberCardID; }

			set
			{
				_MemberCardID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MemberCardID"));
			}
		}

		// DataSyncKey
		public System.Guid DataSyncKey
		{
			get { return _DataSyncKey; }

			set
			{
				_DataSyncKey = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DataSyncKey"));
			}
		}

		// OriginatingStoreId
		public int OriginatingStoreId
		{
			get { return _OriginatingStoreId; }

			set
			{
				_OriginatingStoreId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OriginatingStoreId"));
			}
		}

		// TaxExemptCategoryID
		public System.Nullable<int> TaxExemptCategoryID
		{
			get { return _TaxExemptCategoryID; }

			set
			{
				_TaxExemptCategoryID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TaxExemptCategoryID"));
			}
		}


		#endregion

		#region Navigation Properties

        /// <summary>
        /// All navigation collections follow one pattern. They are virtual so Entity Framework can
        /// override them on proxy types. The getter creates an empty HashSet on first read, so
        /// callers never see null. The setter swaps the whole collection and notifies. Adding or
        /// removing items in an existing collection raises no PropertyChanged.
        /// </summary>
        public virtual System.Collections.Generic.ICollection<Transaction> Transactions
		{
			get 
			{
				if (_Transactions == null)
					_Transactions = new System.Collections.Generic.HashSet<Transaction>();
				
				return _Transactions; 
			}

			set             {
                _Transactions = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Transactions"));
			}
		}
		// Account
		public virtual System.Collections.Generic.ICollection<Account> Accounts
		{
			get 
			{
				if (_Accounts == null)
					_Accounts = new System.Collections.Generic.HashSet<Account>();
				
				return _Accounts; 
			}

			set             {
                _Accounts = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Accounts"));
			}
		}
		// CustomerXAddress
		public virtual System.Collections.Generic.ICollection<CustomerXAddress> CustomerXAddresses
		{
			// Read by PreferredAddress, CustomerInfo and HasAddress.
			get 
			{
				if (_CustomerXAddresses == null)
					_CustomerXAddresses = new System.Collections.Generic.HashSet<CustomerXAddress>();
				
				return _CustomerXAddresses; 
			}

			set             {
                _CustomerXAddresses = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomerXAddresses"));
			}
		}
		// CustomerXEmail
		public virtual System.Collections.Generic.ICollection<CustomerXEmail> CustomerXEmails
		{
			get 
			{
				if (_CustomerXEmails == null)
					_CustomerXEmails = new System.Collections.Generic.HashSet<CustomerXEmail>();
				
				return _CustomerXEmails; 
			}

			set             {
                _CustomerXEmails = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomerXEmails"));
			}
		}
		// CustomerXPhone
		public virtual System.Collections.Generic.ICollection<CustomerXPhone> CustomerXPhones
		{
			get 
			{
				if (_CustomerXPhones == null)
					_CustomerXPhones = new System.Collections.Generic.HashSet<CustomerXPhone>();
				
				return _CustomerXPhones; 
			}

			set             {
                _CustomerXPhones = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomerXPhones"));
			}
		}
		// CustomerXURL
		public virtual System.Collections.Generic.ICollection<CustomerXURL> CustomerXURLs
		{
			get 
			{
				if (_CustomerXURLs == null)
					_CustomerXURLs = new System.Collections.Generic.HashSet<CustomerXURL>();
				
				return _CustomerXURLs; 
			}

			set             {
                _CustomerXURLs = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomerXURLs"));
			}
		}
		// Form3310
		public virtual System.Collections.Generic.ICollection<Form3310> Form3310
		{
			get 
			{
				if (_Form3310 == null)
					_Form3310 = new System.Collections.Generic.HashSet<Form3310>();
				
				return _Form3310; 
			}

			set             {
                _Form3310 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Form3310"));
			}
		}
		// Layaway
		public virtual System.Collections.Generic.ICollection<Layaway> Layaways
		{
			get 
			{
				if (_Layaways == null)
					_Layaways = new System.Collections.Generic.HashSet<Layaway>();
				
				return _Layaways; 
			}

			set             {
                _Layaways = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Layaways"));
			}
		}
		// MembershipMember
        public virtual System.Collections.Generic.ICollection<MembershipMember> MembershipMembers
		{
			// Source for FirstPaidMembershipName, DisplayMembership and the labels built from
			// them.
			get 
			{
				if (_MembershipMembers == null)
					_MembershipMembers = new System.Collections.Generic.HashSet<MembershipMember>();
				
				return _MembershipMembers; 
			}

			set             {
                _MembershipMembers = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MembershipMembers"));
			}
		}
		// MembershipStat
		public virtual System.Collections.Generic.ICollection<MembershipStat> MembershipStats
		{
			get 
			{
				if (_MembershipStats == null)
					_MembershipStats = new System.Collections.Generic.HashSet<MembershipStat>();
				
				return _MembershipStats; 
			}

			set             {
                _MembershipStats = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MembershipStats"));
			}
		}
		// ProductHold
		public virtual System.Collections.Generic.ICollection<ProductHold> ProductHolds
		{
			get 
			{
				if (_ProductHolds == null)
					_ProductHolds = new System.Collections.Generic.HashSet<ProductHold>();
				
				return _ProductHolds; 
			}

			set             {
                _ProductHolds = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductHolds"));
			}
		}
		// Range Class Reservation
        public virtual System.Collections.Generic.ICollection<RangeClassReservation> RangeClassReservations
		{
			get 
			{
				if (_RangeClassReservations == null)
					_RangeClassReservations = new System.Collections.Generic.HashSet<RangeClassReservation>();
				
				return _RangeClassReservations; 
			}

			set             {
				_RangeClassReservations = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RangeClassReservations"));
			}
		}
		// RangeFirearmUse
		public virtual System.Collections.Generic.ICollection<RangeFirearmUse> RangeFirearmUses
		{
			get 
			{
				if (_RangeFirearmUses == null)
					_RangeFirearmUses = new System.Collections.Generic.HashSet<RangeFirearmUse>();
				
				return _RangeFirearmUses; 
			}

			set             {
                _RangeFirearmUses = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RangeFirearmUses"));
			}
		}
		// RangeLaneReservation
		public virtual System.Collections.Generic.ICollection<RangeLaneReservation> RangeLaneReservations
		{
			get 
			{
				if (_RangeLaneReservations == null)
					_RangeLaneReservations = new System.Collections.Generic.HashSet<RangeLaneReservation>();
				
				return _RangeLaneReservations; 
			}

			set             {
                _RangeLaneReservations = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RangeLaneReservations"));
			}
		}
		// RangeLaneUse
		public virtual System.Collections.Generic.ICollection<RangeLaneUse> RangeLaneUses
		{
			get 
			{
				if (_RangeLaneUses == null)
					_RangeLaneUses = new System.Collections.Generic.HashSet<RangeLaneUse>();
				
				return _RangeLaneUses; 
			}

			set             {
                _RangeLaneUses = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RangeLaneUses"));
			}
		}
		// RangePartyDetail
		public virtual System.Collections.Generic.ICollection<RangePartyDetail> RangePartyDetails
		{
			get 
			{
				if (_RangePartyDetails == null)
					_RangePartyDetails = new System.Collections.Generic.HashSet<RangePartyDetail>();
				
				return _RangePartyDetails; 
			}

			set             {
                _RangePartyDetails = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RangePartyDetails"));
			}
		}

		// RangeWaiver
		public virtual System.Collections.Generic.ICollection<RangeWaiver> RangeWaivers
		{
			// Source for every DaysSince waiver property, each of which queries this collection
			// again on every read.
			get 
			{
				if (_RangeWaivers == null)
					_RangeWaivers = new System.Collections.Generic.HashSet<RangeWaiver>();
				
				return _RangeWaivers; 
			}

			set             {
                _RangeWaivers = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RangeWaivers"));
			}
		}

		// SerialTrack
		public virtual System.Collections.Generic.ICollection<SerialTrack> SerialTracks
		{
			get 
			{
				if (_SerialTracks == null)
					_SerialTracks = new System.Collections.Generic.HashSet<SerialTrack>();
				
				return _SerialTracks; 
			}

			set
			{
				_SerialTracks = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SerialTracks"));
			}
		}

		// SpecialOrder
		public virtual System.Collections.Generic.ICollection<SpecialOrder> SpecialOrders
		{
			get 
			{
				if (_SpecialOrders == null)
					_SpecialOrders = new System.Collections.Generic.HashSet<SpecialOrder>();
				
				return _SpecialOrders; 
			}

			set             {
                _SpecialOrders = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SpecialOrders"));
			}
		}
		// WorkOrder
		public virtual System.Collections.Generic.ICollection<WorkOrder> WorkOrders
		{
			get 
			{
				if (_WorkOrders == null)
					_WorkOrders = new System.Collections.Generic.HashSet<WorkOrder>();
				
				return _WorkOrders; 
			}

			set             {
                _WorkOrders = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("WorkOrders"));
			}
		}
		// CustomerNotDuplicate (S)
		public virtual System.Collections.Generic.ICollection<CustomerNotDuplicate> CustomerNotDuplicates
		{
			get 
			{
				if (_CustomerNotDuplicates == null)
					_CustomerNotDuplicates = new System.Collections.Generic.HashSet<CustomerNotDuplicate>();
				
				return _CustomerNotDuplicates; 
			}

			set             {
                _CustomerNotDuplicates = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomerNotDuplicates"));
			}
		}
		// CustomerNotDuplicate (S1)
		public virtual System.Collections.Generic.ICollection<CustomerNotDuplicate> CustomerNotDuplicates1
		{
			get 
			{
				if (_CustomerNotDuplicates1 == null)
					_CustomerNotDuplicates1 = new System.Collections.Generic.HashSet<CustomerNotDuplicate>();
				
				return _CustomerNotDuplicates1; 
			}

			set             {
                _CustomerNotDuplicates1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomerNotDuplicates1"));
			}
		}
		// E4473
		public virtual System.Collections.Generic.ICollection<E4473> E4473
		{
			get 
			{
				if (_E4473 == null)
					_E4473 = new System.Collections.Generic.HashSet<E4473>();
				
				return _E4473; 
			}

			set             {
                _E4473 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("E4473"));
			}
		}
		// Consignment
		public virtual System.Collections.Generic.ICollection<Consignment> Consignments
		{
			get 
			{
				if (_Consignments == null)
					_Consignments = new System.Collections.Generic.HashSet<Consignment>();
				
				return _Consignments; 
			}

			set             {
                _Consignments = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Consignments"));
			}
		}

		// FirearmTransaction
		public virtual System.Collections.Generic.ICollection<FirearmTransaction> FirearmTransactions
		{
			get 
			{
				if (_FirearmTransactions == null)
					_FirearmTransactions = new System.Collections.Generic.HashSet<FirearmTransaction>();
				
				return _FirearmTransactions; 
			}

			set             {
                _FirearmTransactions = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FirearmTransactions"));
			}
		}
		// GunsmithFirearmInventory (BuyCustomer)
		public virtual System.Collections.Generic.ICollection<GunsmithFirearmInventory> GunsmithFirearmInventories
		{
			get 
			{
				if (_GunsmithFirearmInventories == null)
					_GunsmithFirearmInventories = new System.Collections.Generic.HashSet<GunsmithFirearmInventory>();
				
				return _GunsmithFirearmInventories; 
			}

			set             {
                _GunsmithFirearmInventories = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GunsmithFirearmInventories"));
			}
		}
		// GunsmithFirearmInventory (SoldCustomer)
		public virtual System.Collections.Generic.ICollection<GunsmithFirearmInventory> GunsmithFirearmInventories1
		{
			get 
			{
				if (_GunsmithFirearmInventories1 == null)
					_GunsmithFirearmInventories1 = new System.Collections.Generic.HashSet<GunsmithFirearmInventory>();
				
				return _GunsmithFirearmInventories1; 
			}

			set             {
                _GunsmithFirearmInventories1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GunsmithFirearmInventories1"));
			}
		}

		// SalesOrder
		public virtual System.Collections.Generic.ICollection<SalesOrder> SalesOrders
		{
			get 
			{
				if (_SalesOrders == null)
					_SalesOrders = new System.Collections.Generic.HashSet<SalesOrder>();
				
				return _SalesOrders; 
			}

			set             {
                _SalesOrders = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SalesOrders"));
			}
		}

		// SalesOrder
		public virtual System.Collections.Generic.ICollection<SalesOrder> BillToSalesOrders
		{
			get 
			{
				if (_BillToSalesOrders == null)
					_BillToSalesOrders = new System.Collections.Generic.HashSet<SalesOrder>();
				
				return _BillToSalesOrders; 
			}

			set             {
                _BillToSalesOrders = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BillToSalesOrders"));
			}
		}

		// SalesOrder
		public virtual System.Collections.Generic.ICollection<SalesOrder> ShipToSalesOrders
		{
			get 
			{
				if (_ShipToSalesOrders == null)
					_ShipToSalesOrders = new System.Collections.Generic.HashSet<SalesOrder>();
				
				return _ShipToSalesOrders; 
			}

			set             {
                _ShipToSalesOrders = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ShipToSalesOrders"));
			}
		}
		// ExternalCustomer
		public virtual System.Collections.Generic.ICollection<ExternalCustomer> ExternalCustomers
		{
			get 
			{
				if (_ExternalCustomers == null)
					_ExternalCustomers = new System.Collections.Generic.HashSet<ExternalCustomer>();
				
				return _ExternalCustomers; 
			}

			set             {
                _ExternalCustomers = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExternalCustomers"));
			}
		}

		// CustomerImage
		public virtual System.Collections.Generic.ICollection<CustomerImage> CustomerImages
		{
			// PreferredImage searches this collection for an entry that is both active and
			// preferred.
			get 
			{
				if (_CustomerImages == null)
					_CustomerImages = new System.Collections.Generic.HashSet<CustomerImage>();
				
				return _CustomerImages; 
			}

			set             {
                _CustomerImages = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomerImages"));
			}
		}

		// MembershipMemberRecurring
		public virtual System.Collections.Generic.ICollection<MembershipMemberRecurring> MembershipMemberRecurrings
		{
			get 
			{
				if (_MembershipMemberRecurrings == null)
					_MembershipMemberRecurrings = new System.Collections.Generic.HashSet<MembershipMemberRecurring>();
				
				return _MembershipMemberRecurrings; 
			}

			set             {
                _MembershipMemberRecurrings = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MembershipMemberRecurrings"));
			}
		}

		// MembershipRecurringPayment
		public virtual System.Collections.Generic.ICollection<MembershipRecurringPayment> MembershipRecurringPayments
		{
			get 
			{
				if (_MembershipRecurringPayments == null)
					_MembershipRecurringPayments = new System.Collections.Generic.HashSet<MembershipRecurringPayment>();
				
				return _MembershipRecurringPayments; 
			}

			set             {
                _MembershipRecurringPayments = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MembershipRecurringPayments"));
			}
		}

		// EmailSent
		public virtual System.Collections.Generic.ICollection<EmailSent> EmailSents
		{
			get 
			{
				if (_EmailSents == null)
					_EmailSents = new System.Collections.Generic.HashSet<EmailSent>();
				
				return _EmailSents; 
			}

			set             {
                _EmailSents = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EmailSents"));
			}
		}

		// Exceptions
		public virtual System.Collections.Generic.ICollection<Exceptions> Exceptions
		{
			get 
			{
				if (_Exceptions == null)
					_Exceptions = new System.Collections.Generic.HashSet<Exceptions>();
				
				return _Exceptions; 
			}

			set             {
                _Exceptions = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Exceptions"));
			}
		}


        // Deposits
        public virtual System.Collections.Generic.ICollection<Deposits> Deposits
        {
            get
            {
                if (_Deposits == null)
                    _Deposits = new System.Collections.Generic.HashSet<Deposits>();

                return _Deposits;
            }

            set
            {
                _Deposits = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Deposits"));
            }
        }

        // Customer Notes
        public virtual System.Collections.Generic.ICollection<CustomerNote> CustomerNotes
        {
            get
            {
                if (_CustomerNotes == null)
                    _CustomerNotes = new System.Collections.Generic.HashSet<CustomerNote>();

                return _CustomerNotes;
            }

            set
            {
                _CustomerNotes = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomerNotes"));
            }
        }
		// TaxExemptCategory
		public virtual TaxExemptCategory TaxExemptCategory
		{
			get { return _TaxExemptCategory; }

			set
			{
				_TaxExemptCategory = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TaxExemptCategory"));
			}
		}
		#endregion

		/// <summary>
		/// Returns only the numeric CustomerID. An unsaved customer still holding the default ID
		/// shows as 0.
		/// </summary>
		public override  string ToString()
		{
			return this.CustomerID.ToString();
        }

        /// <summary>
        /// True only when all three markers match. An inactive record with the anonymous name and
        /// date is not treated as anonymous.
        /// </summary>
        public bool IsAnonymous
        {
            get
            {
                return LastName == ANONYMOUS_CUSTOMER_LASTNAME && DateOfBirth == DateTime.MaxValue.Date && Active;
            }
        }

        /// <summary>
        /// Derived on each read from CustomerXAddresses; nothing is stored.
        /// </summary>
        public Address PreferredAddress
        {
            get
            {
                // Skips links without a loaded Address, then takes the first address that is both
                // preferred and active. When several qualify, the result follows the collection's
                // enumeration order. When none qualify, the result is null.
                var cxa = CustomerXAddresses.FirstOrDefault(
                    a => a.Address != null && a.Address.AddressPreferred && a.Address.Active);

                return cxa == null ? null : cxa.Address;
            }
        }

        public Phone PreferredPhone
        {
            get
            {
                // An empty collection returns null up front. Otherwise the null-conditional
                // operator yields null when no active preferred phone is found.
                if (!CustomerXPhones.Any())
                {
                    return null;
                }

                return CustomerXPhones.FirstOrDefault(
                    p => p.Phone != null && p.Phone.PhonePreferred && p.Phone.Active)?.Phone;
            }
        }

        public Email PreferredEmail
        {
            get
            {
                // Every link must carry its Email, because the filter reads it directly. The first
                // email that is both preferred and active is returned; if there is none, the
                // result is null.
                var preferredEmails = CustomerXEmails.Where(cxe => cxe.Email.EmailPreferred && cxe.Email.Active).Select(cxe => cxe.Email);
                return preferredEmails.FirstOrDefault();
            }
        }

        public URL PreferredURL
        {
            get
            {
                // Same rule as PreferredEmail: each link must have its URL loaded, and the first
                // active preferred URL wins or null is returned.
                var preferredUrls = CustomerXURLs.Where(cxu => cxu.URL.URLPreferred && cxu.URL.Active).Select(cxu => cxu.URL);
                return preferredUrls.FirstOrDefault();
            }
        }

        public CustomerImage PreferredImage
        {
            get
            {
                // Returns the first image flagged both active and preferred, or null.
                return CustomerImages.Where(ci => ci.Active && ci.Preferred).FirstOrDefault();
            }
        }

        public string FullName
        {
            get
            {
                // Trims the first and last names but not the suffix. Example: FirstName " Ann",
                // LastName "Lee " and Suffix "Jr" give "Ann Lee Jr". An empty FirstName gives "
                // Lee" with a leading space.
                var customerName = FirstName.Trim() + " " + LastName.Trim();
                if (!string.IsNullOrWhiteSpace(Suffix))
                {
                    customerName = customerName + " " + Suffix;
                }
                return customerName;
            }
        }

        public string DisplayNote
        {
            get
            {
                // Empty and whitespace-only notes become null; any other note is returned
                // untrimmed.
                return !string.IsNullOrWhiteSpace(Note) ? Note : null;
            }
        }

        public string CustomerName
        {
            get
            {
                // Last name first with a comma and no suffix. Example: "Lee, Ann".
                return LastName.Trim() + ", " + FirstName.Trim();
            }
        }

        /// <summary>
        /// Label for the most expensive paid membership that is currently running.
        /// PaidMembershipIndicator depends on whether this is null.
        /// </summary>
        public string FirstPaidMembershipName
        {
            get
            {
                // Keeps memberships that are multistore opt-in, active, already started and not
                // yet at their expiration. The strict comparison means a membership expiring today
                // is excluded. Each kept membership must also cost something up front or monthly.
                // The highest MembershipCost wins, so a plan costing 50 up front beats one costing
                // 0 up front and 30 monthly.
                var mm = MembershipMembers
                    .Where(m => m.Membership.IsMultistoreOptIn && m.Active
                    && m.StartDate <= DateTime.Now.Date && m.Expiration > DateTime.Now.Date
                    && (m.Membership.MembershipCost > 0 || m.Membership.RecurringMonthlyAmount > 0))
                    .OrderByDescending(m => m.Membership.MembershipCost)
                    .FirstOrDefault();

                // Suspended memberships still count and get a " (Suspended)" suffix. If nothing
                // matches, the result is null.
                if (mm != null && mm.IsSuspended)
                    return string.Format("{0} (Suspended)", mm.Membership.MembershipName);
                else if (mm != null)
                    return mm.Membership.MembershipName;
                else
                    return null;
            }
        }

        /// <summary>
        /// The membership shown on the sales screen, chosen in two passes over MembershipMembers.
        /// Null when neither pass finds one.
        /// </summary>
        public MembershipMember DisplayMembership
        {
            get
            {
                // First pass: among current, opt-in, active, already-started memberships, pick the
                // one that expires soonest.
                var membership = MembershipMembers.OrderBy(mm => mm.Expiration).FirstOrDefault(mm => mm.Membership.IsMultistoreOptIn && mm.Active && mm.StartDate <= DateTime.Now.Date && mm.Expiration > DateTime.Now.Date);
                if (membership == null)
                {
                    // Fallback: pick the soonest-expiring membership whose expiration plus
                    // RenewalDaysAfter days reaches today, so a recently lapsed membership still
                    // shows. With 90 days, one that expired on day X stays visible through day
                    // X+90. Neither pass filters on cost, so free memberships are included.
                    membership = MembershipMembers.OrderBy(mm => mm.Expiration).FirstOrDefault(mm => mm.Membership.IsMultistoreOptIn && mm.Active && mm.StartDate <= DateTime.Now.Date && mm.Expiration.AddDays(RenewalDaysAfter).Date >= DateTime.Today);
                }
                return membership;
            }
        }

        /// <summary>
        /// Name of DisplayMembership, with an Expired or Suspended suffix when one applies. Null
        /// when there is no display membership.
        /// </summary>
        public string FirstMembershipName
        {
            get
            {
                // Each reference to DisplayMembership reruns both of its queries, and this getter
                // reads it up to four times.
                if (DisplayMembership == null)
                    return null;

                // Year 9999 counts as never expiring. Otherwise both sides are moved to the last
                // millisecond of their day, which reduces to Expiration.Date being on or after
                // today. A membership expiring today shows its plain name; one that expired
                // yesterday and survived the fallback shows "Name (Expired)". Suspension is
                // checked first and overrides both cases.
                if (!DisplayMembership.IsSuspended)
                    return DisplayMembership.Expiration.Year == 9999
                        || DisplayMembership.Expiration.Date.AddDays(1).AddMilliseconds(-1) >= DateTime.Today.AddDays(1).AddMilliseconds(-1)
                        ? DisplayMembership.Membership.MembershipName
                        : string.Format("{0} (Expired)", DisplayMembership.Membership.MembershipName);
                else
                    return string.Format("{0} (Suspended)", DisplayMembership.Membership.MembershipName);
            }
        }
        public DateTime? DisplayMembershipExpiration
        {
            // Null when no membership qualifies.
            get { return DisplayMembership?.Expiration; }
        }

        public string PaidMembershipIndicator
        {
            get
            {
                // Returns an asterisk when a paid current membership exists, including a suspended
                // one. Otherwise returns an empty string, never null.
                return FirstPaidMembershipName != null ? "*" : "";
            }
        }

        /// <summary>
        /// Plain state set by callers. It is not derived from RangeWaivers and raises no change
        /// notification.
        /// </summary>
        public bool IsWaiverSigned { get; set; }

        /// <summary>
        /// Days since the most recent waiver of any type; null when the customer has no waivers.
        /// </summary>
        public int? DaysSinceWaiverSigned
        {
            get
            {
                int? dayDiff = null;

                // Takes the latest waiver by DateSigned, of any kind and regardless of Active.
                var rw = RangeWaivers.OrderByDescending(r => r.DateSigned).FirstOrDefault();

                if (rw != null)
                {
                    // Counts whole calendar days between the two dates and ignores the time of
                    // day. Signed yesterday at 23:59 and read today at 00:01 gives 1. A DateSigned
                    // in the future gives a negative count.
                    dayDiff = (DateTime.Now.Date - rw.DateSigned.Date).Days;
                }

                return dayDiff;
            }
        }

        public DateTime? LastWaiverSignedDate
        {
            get
            {
                DateTime? waiverDate = null;

                // Rebuilds the signing date from the day count, so the result equals the latest
                // DateSigned with its time dropped. Null when no waiver exists.
                // DaysSinceWaiverSigned is evaluated twice here.
                if (DaysSinceWaiverSigned.HasValue)
                {
                    waiverDate = DateTime.Now.Date.AddDays(
                        Convert.ToDouble(-DaysSinceWaiverSigned));
                }
                return waiverDate;
            }
        }

        /// <summary>
        /// Same day count as DaysSinceWaiverSigned, limited to paper waivers.
        /// </summary>
        public int? DaysSincePaperWaiverSigned
        {
            get
            {
                int? dayDiff = null;

                // A paper waiver has a SignatureString that is exactly empty, so a null signature
                // does not match, and no SmartwaiverID. Active is not checked.
                var rw = RangeWaivers.Where(w => w.SignatureString == "" && string.IsNullOrEmpty(w.SmartwaiverID)).OrderByDescending(r => r.DateSigned).FirstOrDefault();

                if (rw != null)
                {
                    dayDiff = (DateTime.Now.Date - rw.DateSigned.Date).Days;
                }

                return dayDiff;
            }
        }

        public int? DaysSinceElectronicWaiverSigned
        {
            get
            {
                int? dayDiff = null;

                // An electronic waiver has any SignatureString other than empty, which includes
                // null, plus a non-null SignaturePadDataID. Active is not checked.
                var rw = RangeWaivers.Where(
                    w => w.SignatureString != "" &&
                    w.SignaturePadDataID != null).OrderByDescending(r => r.DateSigned).FirstOrDefault();

                if (rw != null)
                {
                    dayDiff = (DateTime.Now.Date - rw.DateSigned.Date).Days;
                }

                return dayDiff;
            }
        }

        public int? DaysSinceSmartwaiverSigned
        {
            get
            {
                int? dayDiff = null;

                // A Smartwaiver record has a non-empty SmartwaiverID. Unlike the other waiver
                // counts, only active rows are considered.
                var rw = RangeWaivers.Where(
                    w => (!string.IsNullOrEmpty(w.SmartwaiverID) && w.Active)).OrderByDescending(r => r.DateSigned).FirstOrDefault();

                if (rw != null)
                {
                    dayDiff = (DateTime.Now.Date - rw.DateSigned.Date).Days;
                }

                return dayDiff;
            }
        }

        /// <summary>
        /// Allows the expiration date on the Customer edit screen to be yellow when it's by default required.
        /// </summary>
        public bool PrimaryIDExpirationRequired
        {
            get { return _primaryIdExpirationRequired; }
            // Also raises the matching expiration property, so a binding that validates
            // PrimaryIDExpiration re-reads its state when this flag changes.
            set
            {
                _primaryIdExpirationRequired = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PrimaryIDExpiration"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PrimaryIDExpirationRequired"));
            }
        }

        /// <summary>
        /// Allows the expiration date on the Customer edit screen to be yellow when it's by default required.
        /// </summary>
        public bool SecondaryIDExpirationRequired
        {
            get { return _secondaryIdExpirationRequired; }
            // Same double notification as the primary flag, for the secondary ID.
            set
            {
                _secondaryIdExpirationRequired = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SecondaryIDExpiration"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SecondaryIDExpirationRequired"));
            }
        }

        /// <summary>
        /// Allows the expiration date on the Customer edit screen to be yellow when it's by default required.
        /// </summary>
        public bool TertiaryIDExpirationRequired
        {
            get { return _tertiaryIdExpirationRequired; }
            // Same double notification as the primary flag, for the tertiary ID.
            set
            {
                _tertiaryIdExpirationRequired = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TertiaryIDExpiration"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TertiaryIDExpirationRequired"));
            }
        }

        #region Validation

        /// <summary>
        /// IDataErrorInfo indexer. Binding frameworks call it with a property name and show the
        /// returned text as that property's error; null means valid. Only the names checked below
        /// produce messages, and every other name returns null. Some checks trim the value in
        /// place, so reading an error can change the data and raise PropertyChanged.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                if (propertyName == "LastName")
                {
                    // Null, empty and whitespace-only last names all fail here. A name starting
                    // with a space is trimmed in place, which raises LastName and, once Initialize
                    // has run, FullName. A name with only trailing spaces is left as is.
                    if (string.IsNullOrEmpty(this.LastName) || string.IsNullOrWhiteSpace(this.LastName))
                        return "The last name must be specified";
                    else if (this.LastName.Substring(0, 1) == " ")
                        this.LastName = this.LastName.Trim();

                    // The flag starts true and turns false at the first digit, so false means a
                    // digit was found. Only Char.IsDigit triggers the message; letters, spaces and
                    // punctuation pass. Example: "O'Neil" passes and "Smith2" returns the message.
                    var lastNameHasNoDigits = true;
                    // detect if the last Name has any numbers
                    foreach (var lnChar in this.LastName)
                    {
                        if (Char.IsDigit(lnChar) == true)
                        {
                            lastNameHasNoDigits = false;
                            break;
                        }
                    }

                    if (lastNameHasNoDigits == false)
                    {
                        return "Last name cannot contain digits, spaces or symbols";
                    }
                }

                if (propertyName == "FirstName")
                {
                    // Unlike LastName, a null FirstName reports no error. Empty or whitespace-only
                    // text still fails below.
                    if (this.FirstName == null)
                        return null;

                    if (string.IsNullOrEmpty(this.FirstName) || string.IsNullOrWhiteSpace(this.FirstName))
                        return "The First name must be specified";
                    else if (this.FirstName.Substring(0, 1) == " ")
                        this.FirstName = this.FirstName.Trim();

                    // Same flag logic as for the last name: the flag is false once a digit has
                    // been found.
                    var firstNameHasNoDigits = true;
                    // detect if the first Name has any numbers
                    foreach (var fnChar in this.FirstName)
                    {
                        if (Char.IsDigit(fnChar) == true)
                        {
                            firstNameHasNoDigits = false;
                            break;
                        }
                    }

                    if (firstNameHasNoDigits == false)
                    {
                        return "First name cannot contain digits, spaces or symbols";
                    }
                }

                if (propertyName == "MiddleName")
                {
                    if (this.MiddleName == null)
                        return null;

                    // The middle name never produces an error. A leading space only causes it to
                    // be trimmed in place.
                    if (!string.IsNullOrEmpty(this.MiddleName) && !string.IsNullOrWhiteSpace(this.MiddleName) && this.MiddleName.Substring(0, 1) == " ")
                        this.MiddleName = this.MiddleName.Trim();
                }

                if (propertyName == "DateOfBirth")
                {
                    // The bounds are built on each call. Because dobMax includes the current time,
                    // a birth date of today at midnight is accepted and anything later today is
                    // rejected.
                    DateTime? dobMin = new DateTime(1753, 1, 1);
                    DateTime? dobMax = DateTime.Now;
	                // A missing birth date is allowed.
	                if (this.DateOfBirth == null)
		                return null;
                    if (this.DateOfBirth < dobMin)
                        return "Date of Birth Cannot Predate 1/1/1753";
                    if (this.DateOfBirth > dobMax)
                        return "Date cannot be set to a date in the future";
                }

                if (propertyName == "PrimaryIDExpiration")
                {
                    // Compared against today's midnight. An ID expiring today is accepted; one
                    // that expired yesterday returns the message. The secondary and tertiary
                    // checks below follow the same rule.
                    if (this.PrimaryIDExpiration != null && this.PrimaryIDExpiration < DateTime.Today) return "Primary ID is expired";
                }

                if (propertyName == "SecondaryIDExpiration")
                {
                    if (this.SecondaryIDExpiration != null && this.SecondaryIDExpiration < DateTime.Today) return "Secondary ID is expired";
                }

                if (propertyName == "TertiaryIDExpiration")
                {
                    if (this.TertiaryIDExpiration != null && this.TertiaryIDExpiration < DateTime.Today) return "Tertiary ID is expired";
                }


                return null;
            }
        }

        /// <summary>
        /// IDataErrorInfo summary of all property errors; an empty string when every check passes.
        /// </summary>
        public string Error
        {
            get
            {
                // Runs the indexer for every property that TypeDescriptor reports and joins the
                // non-empty messages with ", ". Example: "The last name must be specified, Primary
                // ID is expired". Because the indexer can trim names, reading Error can also
                // change them.
                var errString = new StringBuilder();

                foreach (System.ComponentModel.PropertyDescriptor prop in System.ComponentModel.TypeDescriptor.GetProperties(this))
                {
                    var curErr = this[prop.Name];
                    if (!string.IsNullOrEmpty(curErr))
                    {
                        errString.Append((errString.Length != 0 ? ", " : "") + curErr);
                    }
                }

                return errString.ToString();
            }
        }

        public bool IsValid
        {
            get
            {
                // Recomputes Error on every read, so each call reruns all checks, including their
                // trimming.
                return string.IsNullOrEmpty(this.Error);
            }
        }

        #endregion

        #region cleanup

        protected override void Initialize()
        {
            // Base setup runs first. Because the subscription is made here rather than in the
            // empty constructor, FullName notifications start only after Initialize. Each call
            // adds another subscription, so two calls would raise FullName twice per name change.
            base.Initialize();

            this.PropertyChanged += this.Customer_PropertyChanged;
        }
        #endregion

        void Customer_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Only FirstName and LastName re-announce FullName. Changes to Suffix, and
			// CustomerName, get no extra notification.
			if ((e.PropertyName == "FirstName") || (e.PropertyName == "LastName"))
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FullName"));
        }


        #region CleanupLogic

        /// <summary>
        /// Matches on the linked Address's own DataSyncKey, not on this customer's key. Each link
        /// must have its Address loaded.
        /// </summary>
        public bool HasAddress(Guid addressKey)
        {
            return this.CustomerXAddresses.Any(cxa => cxa.Address.DataSyncKey == addressKey);
        }

        public bool HasPhone(Guid phoneKey)
        {
            // Same lookup by the linked entity's DataSyncKey, here for phones; HasEmail and HasURL
            // below do the same for emails and URLs.
            return this.CustomerXPhones.Any(cxp => cxp.Phone.DataSyncKey == phoneKey);
        }

        public bool HasEmail(Guid emailKey)
        {
            return this.CustomerXEmails.Any(cxe => cxe.Email.DataSyncKey == emailKey);
        }

        public bool HasURL(Guid urlKey)
        {
            return this.CustomerXURLs.Any(cxu => cxu.URL.DataSyncKey == urlKey);
        }
        #endregion

        #region POS
        /// <summary>
        /// Set by callers. The setter also raises TaxHover, because that text depends on this flag.
        /// </summary>
        private bool _isTaxEnabled;
        public bool IsTaxEnabled
        {
            get { return _isTaxEnabled; }
            set
            {
                _isTaxEnabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsTaxEnabled"));
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TaxHover"));
            }
        }

        public string TaxHover
        {
            get
            {
                // Returns hover text explaining why tax status is locked while tax is disabled,
                // and null while it is enabled.
                return !_isTaxEnabled
                    ? "Cannot change tax status with pending Special Order, Layaway, Work Order or Anonymous Customer"
                    : null;
            }
        }

        /// <summary>
        /// Multi-line summary text rebuilt on every read. PreferredAddress, PreferredPhone and
        /// LastWaiverSignedDate are recomputed at each reference.
        /// </summary>
        public string CustomerInfo
        {
            get
            {
                // Builds the text in this order: name, the preferred address line and
                // city-state-zip if there is an address, the parsed preferred phone if there is
                // one, the last waiver date, a blank line, and the note. With no waiver, "Waiver
                // Signed " is followed by nothing.
                var lines = FirstName + " " + LastName + "\n";
                if (PreferredAddress != null)
                    lines += PreferredAddress.Address1 + "\n" +
                        PreferredAddress.CityStateZip + "\n";	//Get Postal code as well, using PreferredAddress.CityStateZip	
                else
                    lines += string.Empty;
                if (PreferredPhone != null)
                    lines += PhoneParser.Parse(PreferredPhone.PhoneNumber) + "\n";
                else
                    lines += string.Empty;

                lines += "Waiver Signed " + (LastWaiverSignedDate != null ? LastWaiverSignedDate.Value.ToShortDateString() : string.Empty) + "\n";
                // A null or empty Note leaves "Note: " with nothing after it.
                lines += "\nNote: " + Note;

                return lines;
            }
        }

        /// <summary>
        /// Plain state set by callers; raises no notification.
        /// </summary>
        public bool IsInRangeParty { get; set; }
        #endregion

        #region Customer Stats
        /// <summary>
        /// Text block combining the caller-set totals with up to three recent transactions.
        /// </summary>
        public string TransactionInfo
        {
            get
            {
                var lastThreeTransactions = "";

                // The seed is the empty string, so appending the Aggregate result to it gives just
                // the joined lines. Each line is a newline and two spaces, then the transaction
                // ID, the short date and TotalSales in the current culture's currency format.
                // LastThreeTransactions must be set first, because Aggregate throws on a null
                // sequence.
                lastThreeTransactions += LastThreeTransactions.Aggregate(lastThreeTransactions, (current, trans) => current + "\n  " + trans.TransactionID + " " + trans.TransTimeStamp.ToShortDateString() + " " + $"{trans.TotalSales:C}");

                // Enumerates LastThreeTransactions a second time to count it.
                var transactionCount = LastThreeTransactions.Count();

                // Pads with dash lines up to three rows so the block keeps its height: one
                // transaction gives one detail line and two "-" lines. If more than three are
                // supplied, all are listed and no padding is added.
                if (transactionCount < 3)
                {
                    for (var i = transactionCount; i < 3; i++)
                    {
                        lastThreeTransactions += "\n  -";
                    }
                }

                // TotalTransactionCount and TotalSales are caller-set values shown as given.
                return "TTM Transactions    " + TotalTransactionCount + "\nTTM Sales       " + $"{TotalSales:C}" + "\nLast 3 Transactions" + lastThreeTransactions;
            }
        }

        /// <summary>
        /// Text block listing up to three recent firearm rentals, padded to three rows the same way
        /// as TransactionInfo.
        /// </summary>
        public string RentalInfo
        {
            get
            {
                var lastThreeRentals = "";

                // Same aggregate pattern as TransactionInfo. Each line is the model, the caliber
                // and the checkout date. Every rental must have its FirearmInventory loaded, and
                // LastThreeRentals must be set before this is read.
                lastThreeRentals += LastThreeRentals.Aggregate(lastThreeRentals, (current, rental) => current + "\n  " + rental.FirearmInventory.Model + " " + rental.FirearmInventory.GaugeCaliber + " " + rental.CheckedOut.ToShortDateString());

                var rentalCount = LastThreeRentals.Count();

                // formats Empty rentals
                if (rentalCount < 3)
                {
                    // One rental gives one detail line and two "-" lines.
                    for (var i = rentalCount; i < 3; i++)
                    {
                        lastThreeRentals += "\n  -";
                    }
                }

                return "Last 3 Rentals" + lastThreeRentals;
            }
        }
        #endregion

        /// <summary>
        /// Backing fields for screen state set by callers. None of them is computed from the
        /// navigation collections.
        /// </summary>
        private IEnumerable<RangeLane> _rangeLanes;
        private RangeLaneReservation _selectedReservation;
        private bool _isPaperWaiverSigned;
        private bool _isElectronicWaiverSigned;
        private bool _isSmartwaiverSigned;
        private bool _isSmartwaiverExpired;
        private bool _hasFirearmRentals;
        private bool _hasSuspendedTransactions;

        /// <summary>
        /// Notifies only when the whole sequence is assigned, not when its contents change.
        /// </summary>
        public IEnumerable<RangeLane> RangeLanes
        {
            get { return _rangeLanes; }
            set
            {
                _rangeLanes = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RangeLanes"));
            }
        }

        public RangeLaneReservation SelectedReservation
        {
            get { return _selectedReservation; }
            set
            {
                _selectedReservation = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SelectedReservation"));
            }
        }

        #region Member Stats
        /// <summary>
        /// Caller-filled totals read by TransactionInfo. They raise no notification.
        /// </summary>
        public int TotalTransactionCount { get; set; }
        public decimal TotalSales { get; set; }
        #endregion

        /// <summary>
        /// These waiver flags are independent of the DaysSince waiver properties. Callers set them,
        /// and each setter notifies.
        /// </summary>
        public bool IsPaperWaiverSigned
        {
            get { return _isPaperWaiverSigned; }
            set
            {
                _isPaperWaiverSigned = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsPaperWaiverSigned"));
            }
        }

        public bool IsElectronicWaiverSigned
        {
            get { return _isElectronicWaiverSigned; }
            set
            {
                _isElectronicWaiverSigned = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsElectronicWaiverSigned"));
            }
        }

        public bool IsSmartwaiverSigned
        {
            get { return _isSmartwaiverSigned; }
            set
            {
                _isSmartwaiverSigned = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsSmartwaiverSigned"));
            }
        }

        public bool IsSmartwaiverExpired
        {
            get { return _isSmartwaiverExpired; }
            set
            {
                _isSmartwaiverExpired = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsSmartwaiverExpired"));
            }
        }

        public bool HasFirearmRentals
        {
            get { return _hasFirearmRentals; }
            set
            {
                _hasFirearmRentals = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HasFirearmRentals"));
            }
        }
        public bool HasSuspendedTransactions
        {
            get { return _hasSuspendedTransactions; }
            set
            {
                _hasSuspendedTransactions = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HasSuspendedTransactions"));
            }
        }
        /// <summary>
        /// Plain auto-properties with no notification. LastThreeTransactions and LastThreeRentals
        /// must be assigned before TransactionInfo or RentalInfo is read.
        /// </summary>
        public RangeParty RangeParty { get; set; }
        public IEnumerable<Transaction> LastThreeTransactions { get; set; }
        public IEnumerable<RangeFirearmUse> LastThreeRentals { get; set; }
        public IEnumerable<RangeLaneReservation> Reservations { get; set; }
    }
}
