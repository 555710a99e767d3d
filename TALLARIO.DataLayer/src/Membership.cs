/*
 * Holds one paid membership plan for a company and store, with its product, pricing, length,
 * recurring-billing settings, discount percentages, multistore fields and related collections.
 * Setters store and raise PropertyChanged, and the collection getters create an empty HashSet on
 * first read. Validation goes through IDataErrorInfo: the indexer returns one message for a named
 * property, Error runs the indexer over every property and joins the messages, and IsValid is true
 * when that text is empty. HasClassDiscount and HasRangeDiscount wrap the discount percentages for
 * a view, and clearing either one also clears its percentage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Representing the Membership Entity
    /// </summary>
    public class Membership :DataLayerBase, IDataErrorInfo,INotifyPropertyChanged,IStandardFields,ICompanyStore
    {
        #region Fields
        private int _MembershipID;
        private int _CompanyID;
        private int _StoreID;
        private long _ProductID;
        private string _MembershipName = string.Empty;
        private string _MembershipTerms = string.Empty;
        private decimal _MembershipCost;
        /// <summary>
        /// Nullable: null means no length is set, and both the length check and the billing-cycle
        /// check in the indexer let null pass.
        /// </summary>
        private int? _MembershipLength;
        private int _AdditionalFamilyMembers;
        /// <summary>
        /// Tested against zero only while IsRecurring is true, so a non-recurring membership may
        /// leave it at 0.
        /// </summary>
        private decimal _RecurringMonthlyAmount;
        private int _DaysDelayForRecurring;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private int? _MonthsToContractExpiration;
        private decimal? _ClassDiscountPercentage;
        private decimal? _RangeDiscountPercentage;
        private bool _IsRecurring;
        /// <summary>
        /// Validated only while _IsRecurring is true; with IsRecurring false any value here passes,
        /// null or 0 included.
        /// </summary>
        private int? _BillingCycle;
        private Guid _DataSyncKey;
        private int? _OriginatingStoreId;
        private bool _IsMultistoreOptIn;
        /// <summary>
        /// Like the other collection fields, this starts null and is created by its getter on first
        /// read.
        /// </summary>
        private ICollection<MembershipIncentive> _MembershipIncentives;
        private ICollection<MembershipStat> _MembershipStats;
        private Product _Product;
        private ICollection<MembershipMember> _MembershipMembers;
        private ICollection<MembershipRecurringPayment> _MembershipRecurringPayments;
        private ICollection<DiscountDetail> _DiscountDetails;
        private ICollection<Transaction> _Transactions;
        private ICollection<SalesOrder> _SalesOrders;

        /// <summary>
        /// For view model to view if the membership has class discount
        /// </summary>
        private bool _hasClassDiscount;
        /// <summary>
        /// For view model to view if the membership has range discount
        /// </summary>
        private bool _hasRangeDiscount;
        private ICollection<ExternalMembership> _ExternalMemberships;

        #endregion

        #region Constructor
        public Membership()
        {

        }
        #endregion

        #region Property Changed Event
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Declared here together with the event, which meets the INotifyPropertyChanged member in
        /// the class list; handlers fire only when subscribed.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        #endregion
        #region Properties
        public Int32 MembershipID
        {
            get
            {
                return _MembershipID;
            }
            set
            {
                _MembershipID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipID"));
            }
        }

        public Int32 CompanyID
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

        public Int32 StoreID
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

        public long ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                _ProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }
        }

        public string MembershipName
        {
            get
            {
                return _MembershipName;
            }
            set
            {
                _MembershipName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipName"));
            }
        }

        public string MembershipTerms
        {
            get
            {
                return _MembershipTerms;
            }
            set
            {
                _MembershipTerms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipTerms"));
            }
        }

        public decimal MembershipCost
        {
            get
            {
                return _MembershipCost;
            }
            set
            {
                _MembershipCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipCost"));
            }
        }

        public int? MembershipLength
        {
            get
            {
                return _MembershipLength;
            }
            set
            {
                _MembershipLength = value;
                // Only MembershipLength is announced, even though the BillingCycle check also
                // reads this value. A view showing BillingCycle errors gets no signal from this
                // event to recheck.
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipLength"));
            }
        }

        public Int32 AdditionalFamilyMembers
        {
            get
            {
                return _AdditionalFamilyMembers;
            }
            set
            {
                _AdditionalFamilyMembers = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AdditionalFamilyMembers"));
            }
        }

        public decimal RecurringMonthlyAmount
        {
            get
            {
                return _RecurringMonthlyAmount;
            }
            set
            {
                _RecurringMonthlyAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RecurringMonthlyAmount"));
            }
        }

        public Int32 DaysDelayForRecurring
        {
            get
            {
                return _DaysDelayForRecurring;
            }
            set
            {
                _DaysDelayForRecurring = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DaysDelayForRecurring"));
            }
        }

        public Int32 UpdateUserID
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

        public string UpdateMachineName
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

        public int? MonthsToContractExpiration
        {
            get
            {
                return _MonthsToContractExpiration;
            }
            set
            {
                _MonthsToContractExpiration = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MonthsToContractExpiration"));
            }
        }

        public decimal? ClassDiscountPercentage
        {
            get
            {
                return _ClassDiscountPercentage;
            }
            set
            {
                // Raises only its own name; HasClassDiscount, which reads this value, is not
                // announced.
                _ClassDiscountPercentage = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassDiscountPercentage"));
            }
        }

        public decimal? RangeDiscountPercentage
        {
            get
            {
                return _RangeDiscountPercentage;
            }
            set
            {
                // Raises only its own name; HasRangeDiscount, which reads this value, is not
                // announced.
                _RangeDiscountPercentage = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeDiscountPercentage"));
            }
        }
        public bool IsRecurring
        {
            get
            {
                return _IsRecurring;
            }
            set
            {
                _IsRecurring = value;
                // The BillingCycle and RecurringMonthlyAmount checks both depend on this flag, but
                // only IsRecurring is announced here.
                OnPropertyChanged(new PropertyChangedEventArgs("IsRecurring"));
            }
        }
        public int? BillingCycle
        {
            get
            {
                return _BillingCycle;
            }
            set
            {
                _BillingCycle = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BillingCycle"));
            }
        }
        public Guid DataSyncKey
        {
            get
            {
                return _DataSyncKey;
            }
            set
            {
                _DataSyncKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));
            }
        }
        public int? OriginatingStoreId
        {
            get
            {
                return _OriginatingStoreId;
            }
            set
            {
                _OriginatingStoreId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OriginatingStoreId"));
            }
        }
        public bool IsMultistoreOptIn
        {
            get
            {
                return _IsMultistoreOptIn;
            }
            set
            {
                _IsMultistoreOptIn = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsMultistoreOptIn"));
            }
        }

        /// <summary>
        /// Represent one-to-many relationship with MembershipIncentive entity
        /// </summary>
        public virtual ICollection<MembershipIncentive> MembershipIncentives
        {
            get
            {
                // Lazy creation: a read never returns null, and creating the set raises no event;
                // the other collection getters below work the same way.
                if (_MembershipIncentives == null)
                {
                    _MembershipIncentives = new HashSet<MembershipIncentive>();
                }
                return _MembershipIncentives;
            }
            set
            {
                _MembershipIncentives = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentives"));
            }
        }
        /// <summary>
        /// Represent one-to-many relationship with MembershipStat entity
        /// </summary>
        public virtual ICollection<MembershipStat> MembershipStats
        {
            get
            {
                if (_MembershipStats == null)
                {
                    _MembershipStats = new HashSet<MembershipStat>();
                }
                return _MembershipStats;
            }
            set
            {
                _MembershipStats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipStats"));
            }
        }
        /// <summary>
        /// Represent relationship with Product entity
        /// </summary>
        public virtual Product Product
        {
            get
            {
                return _Product;
            }
            set
            {
                // Set independently of ProductID; neither setter updates the other.
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }
        /// <summary>
        /// Represent one-to-many relationship with MembershipMember entity
        /// </summary>
        public virtual ICollection<MembershipMember> MembershipMembers
        {
            get
            {
                if (_MembershipMembers == null)
                {
                    _MembershipMembers = new HashSet<MembershipMember>();
                }
                return _MembershipMembers;
            }
            set
            {
                _MembershipMembers = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMembers"));
            }
        }

        public virtual ICollection<MembershipRecurringPayment> MembershipRecurringPayments
        {
            get
            {
                if (_MembershipRecurringPayments == null)
                {
                    _MembershipRecurringPayments = new HashSet<MembershipRecurringPayment>();
                }
                return _MembershipRecurringPayments;
            }
            set
            {
                _MembershipRecurringPayments = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipRecurringPayments"));
            }
        }

        public virtual ICollection<DiscountDetail> DiscountDetails
        {
            get
            {
                if (_DiscountDetails == null)
                {
                    _DiscountDetails = new HashSet<DiscountDetail>();
                }
                return _DiscountDetails;
            }
            set
            {
                _DiscountDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetails"));
            }
        }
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
                OnPropertyChanged(new PropertyChangedEventArgs("Transactions"));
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
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrders"));
            }
        }

        public virtual ICollection<ExternalMembership> ExternalMemberships
        {
            get
            {
                if (_ExternalMemberships == null)
                {
                    _ExternalMemberships = new HashSet<ExternalMembership>();
                }
                return _ExternalMemberships;
            }
            set
            {
                _ExternalMemberships = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExternalMemberships"));
            }
        }

        /// <summary>
        /// Override to String method to return MembershipID
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns only the ID, so an unsaved membership prints as 0 and two unsaved ones print
            // the same.
            return MembershipID.ToString();
        }

        /// <summary>
        /// Representing the error during each property change at run time, for extra validation
        /// </summary>
        public string this[string propertyName]
        {
            get 
            {
                // Each check also tests propertyName, so only the rules for the requested name
                // apply, and a name with no rule falls through to null. IsNullOrWhiteSpace rejects
                // null, empty and space-only text.
                if (propertyName == "MembershipName" && string.IsNullOrWhiteSpace(this.MembershipName))
                    return "The membership name must be specified.";
                if (propertyName == "MembershipTerms" && string.IsNullOrWhiteSpace(this.MembershipTerms))
                    return "The membership terms must be specified.";

                // A null int? formats as an empty string, so this ToString test passes only when a
                // length is present. A length of 0 or -3 then returns the message, while null
                // passes.
                if (propertyName == "MembershipLength" && !string.IsNullOrWhiteSpace(this.MembershipLength.ToString()) && this.MembershipLength <= 0)                
                    return "The membership length must be greater than zero.";                

                // The billing-cycle rules apply only to recurring memberships; for a non-recurring
                // one this property always validates.
                if (propertyName == "BillingCycle" && this.IsRecurring)
                {
                    // With a null cycle the lifted comparison null < 1 is false, so the explicit
                    // null test is what catches it; 0 or a negative fails the first test.
                    if (this.BillingCycle < 1 || this.BillingCycle == null)
                        return "The membership billing cycle cannot be blank.";

                    // Reached only with a cycle of at least 1, so the modulus cannot divide by
                    // zero. A null length makes the remainder null, which is not equal to 0, so
                    // the trailing null test lets it pass. For example, length 12 with cycle 3
                    // leaves 0 and passes, while cycle 5 leaves 2 and returns the message.
                    if (this.MembershipLength % this.BillingCycle != 0 && this.MembershipLength != null)
                        return "The membership billing cycle must be a multiple of membership length.";
                }

                // Only an amount of exactly 0 returns the message, and only for a recurring
                // membership.
                if (propertyName == "RecurringMonthlyAmount" && this.RecurringMonthlyAmount == 0 && this.IsRecurring == true)
                    return "The membership recurring price cannot be zero.";

                // Null tells IDataErrorInfo consumers the property has no error; Error treats null
                // and empty alike.
                return null;
            }
        }

        /// <summary>
        /// If run time validation fails, entity throws back validation failed error
        /// </summary>
        public string Error
        {
            get
            {
                StringBuilder SB = new StringBuilder();

                // TypeDescriptor lists this instance's public properties, collections and discount
                // flags included, and the indexer returns null for each one without a rule. A new
                // rule added to the indexer is therefore picked up here with no further change.
                foreach (PropertyDescriptor PD in TypeDescriptor.GetProperties(this))
                {
                    string Error = this[PD.Name];
                    // A separator is placed before every message after the first. For example, a
                    // blank name and blank terms give "The membership name must be specified., The
                    // membership terms must be specified.".
                    if (!string.IsNullOrEmpty(Error))
                        SB.Append((SB.Length != 0 ? ", " : "") + Error);
                }
                // Returns an empty string, not null, when every check passes.
                return SB.ToString();
            }
        }
        /// <summary>
        /// Indimate if run time validation succeeded without error
        /// </summary>
        public bool IsValid
        {
            // Recomputes Error on every read and runs all property checks each time; nothing is
            // cached.
            get { return string.IsNullOrEmpty(this.Error); }
        }

        /// <summary>
        /// For vew model to indicate if the membership has class discount
        /// </summary>
        public bool HasClassDiscount
        {
            get 
            {
                // A null percentage compares as false, so this is true when the percentage is
                // above 0 or the flag was set. For example, 5 with the flag false reads true, and
                // null with the flag true also reads true.
                return ClassDiscountPercentage > 0 || _hasClassDiscount; 
            }
            set 
            {
                _hasClassDiscount = value;
                if (_hasClassDiscount == false)
                {
                    // Clearing the flag nulls the percentage through its property, which raises
                    // ClassDiscountPercentage before HasClassDiscount. Setting the flag true
                    // leaves the percentage as it is.
                    ClassDiscountPercentage = null;
                }
                OnPropertyChanged(new PropertyChangedEventArgs("HasClassDiscount"));
            }
        }
        /// <summary>
        /// For vew model to indicate if the membership has range discount
        /// </summary>
        public bool HasRangeDiscount
        {
            get 
            {
                // Same rule as HasClassDiscount: true when RangeDiscountPercentage is above 0 or
                // the flag is set, and a null percentage counts as not above 0.
                return RangeDiscountPercentage > 0 || _hasRangeDiscount;
            }
            set 
            {
                _hasRangeDiscount = value;
                if (_hasRangeDiscount == false)
                {
                    // Going through the property raises RangeDiscountPercentage first, then
                    // HasRangeDiscount; setting true keeps any existing percentage.
                    RangeDiscountPercentage = null;
                }
                OnPropertyChanged(new PropertyChangedEventArgs("HasRangeDiscount"));
            }
        }
        #endregion        
    }
}
