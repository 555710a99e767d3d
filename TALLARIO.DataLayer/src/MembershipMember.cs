/*
 * Holds one membership enrollment for a customer at a company and store. It stores the start and
 * expiration dates, a suspension window and a declined-payment flag, plus links to other member
 * rows, recurring billing records, payments and stats. Every mapped setter stores the value and
 * then raises PropertyChanged under the property's name. SuspendedStartDate and SuspendedEndDate
 * take their dates from MembershipMember2 when it is set; IsSuspended tests that window against
 * local time and then the flag, and IsParentSuspended repeats the window test on
 * MembershipMember2. Six property names and the DataSyncKey property name are exposed for data
 * sync.
 */
using AxisBaseEntityModel;
using Axis.Shared.Common.Helpers;
using System;
using System.Collections.Generic;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Text;
    using System.ComponentModel;

    /// <summary>
    /// Validation through IDataErrorInfo never reports a problem for this type, because the indexer
    /// returns null for every column name.
    /// </summary>
    public class MembershipMember : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore, IDataSyncEntity
    {
        /// <summary>
        /// Starts as an empty string, so UpdateMachineName reads as empty rather than null until
        /// something assigns it.
        /// </summary>
        private string _UpdateMachineName = string.Empty;

        public MembershipMember()
        {
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called from every setter after the field is written, even when the new value equals the
        /// old one. The null check skips the call when nothing has subscribed.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Names of the properties offered for sync, built from lambda expressions instead of
        /// literal strings. Only these six appear, so fields such as CustomerID or PrimaryMemberID
        /// are not in the list.
        /// </summary>
        private readonly List<string> _propertiesToSync = new List<string> 
        { 
            PropertyUtil<MembershipMember>.GetName(x => x.StartDate), PropertyUtil<MembershipMember>.GetName(x => x.Expiration), PropertyUtil<MembershipMember>.GetName(x => x.DeclinedPaymentSuspension), PropertyUtil<MembershipMember>.GetName(x => x.SuspensionStartDate), PropertyUtil<MembershipMember>.GetName(x => x.SuspensionEndDate), PropertyUtil<MembershipMember>.GetName(x => x.Active)
        };

        /// <summary>
        /// Name of the property that identifies this row for sync, taken from DataSyncKey.
        /// </summary>
        private readonly string _syncKeyPropertyName = PropertyUtil<MembershipMember>.GetName(x => x.DataSyncKey);

        public int MembershipMemberID
        {
            get { return _MembershipMemberID; }
            set
            {
                _MembershipMemberID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMemberID"));
            }
        }
        private int _MembershipMemberID;

        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
        private int _CompanyID;

        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        private int _StoreID;

        public int MembershipID
        {
            get { return _MembershipID; }
            set
            {
                _MembershipID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipID"));
            }
        }
        private int _MembershipID;

        public int CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
        }
        private int _CustomerID;

        public System.DateTime StartDate
        {
            get { return _StartDate; }
            set
            {
                _StartDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StartDate"));
            }
        }
        private System.DateTime _StartDate;

        public System.DateTime Expiration
        {
            get { return _Expiration; }
            set
            {
                _Expiration = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Expiration"));
            }
        }
        private System.DateTime _Expiration;

        /// <summary>
        /// When this has no value, IsParentSuspended returns false without looking at
        /// MembershipMember2.
        /// </summary>
        public Nullable<int> PrimaryMemberID
        {
            get { return _PrimaryMemberID; }
            set
            {
                _PrimaryMemberID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrimaryMemberID"));
            }
        }
        private Nullable<int> _PrimaryMemberID;

        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        private int _UpdateUserID;

        public System.DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        private System.DateTime _UpdateDateTime;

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
        private bool _Active;

        public Nullable<long> ProductPurchaseID
        {
            get { return _ProductPurchaseID; }
            set
            {
                _ProductPurchaseID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchaseID"));
            }
        }
        private Nullable<long> _ProductPurchaseID;

        /// <summary>
        /// SuspensionStartDate and SuspensionEndDate hold this row's own window. The Suspended*
        /// properties below may read another row's window instead.
        /// </summary>
        public Nullable<System.DateTime> SuspensionStartDate
        {
            get { return _SuspensionStartDate; }
            set
            {
                _SuspensionStartDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SuspensionStartDate"));
            }
        }
        private Nullable<System.DateTime> _SuspensionStartDate;

        public Nullable<System.DateTime> SuspensionEndDate
        {
            get { return _SuspensionEndDate; }
            set
            {
                _SuspensionEndDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SuspensionEndDate"));
            }
        }
        private Nullable<System.DateTime> _SuspensionEndDate;

        /// <summary>
        /// This is independent of the date window. While it is true, IsSuspended returns true
        /// whatever the dates say.
        /// </summary>
        public bool DeclinedPaymentSuspension
        {
            get { return _DeclinedPaymentSuspension; }
            set
            {
                _DeclinedPaymentSuspension = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DeclinedPaymentSuspension"));
            }
        }
        private bool _DeclinedPaymentSuspension;

        public Nullable<int> PreviousMembershipMemberID
        {
            get { return _PreviousMembershipMemberID; }
            set
            {
                _PreviousMembershipMemberID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PreviousMembershipMemberID"));
            }
        }
        private Nullable<int> _PreviousMembershipMemberID;

        public Nullable<int> EmailSentID
        {
            get { return _EmailSentID; }
            set
            {
                _EmailSentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSentID"));
            }
        }
        private Nullable<int> _EmailSentID;

        public System.Guid DataSyncKey
        {
            get { return _DataSyncKey; }
            set
            {
                _DataSyncKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));
            }
        }
        private System.Guid _DataSyncKey;

        public Nullable<int> OriginatingStoreId
        {
            get { return _OriginatingStoreId; }
            set
            {
                _OriginatingStoreId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OriginatingStoreId"));
            }
        }
        private Nullable<int> _OriginatingStoreId;

        public virtual Membership Membership
        {
            get { return _Membership; }
            set
            {
                _Membership = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Membership"));
            }
        }
        private Membership _Membership;

        /// <summary>
        /// Each navigation collection creates an empty HashSet on its first read, so callers can
        /// add to it without a null check. Assigning null lasts only until the next read, which
        /// makes a fresh empty set.
        /// </summary>
        public virtual ICollection<MembershipMember> MembershipMember1
        {
            get { return _MembershipMember1 ?? (_MembershipMember1 = new HashSet<MembershipMember>()); }
            set
            {
                _MembershipMember1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMember1"));
            }
        }
        private ICollection<MembershipMember> _MembershipMember1;

        public virtual MembershipMember MembershipMember2
        {
            get { return _MembershipMember2; }
            set
            {
                _MembershipMember2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMember2"));
            }
        }
        private MembershipMember _MembershipMember2;

        public virtual ProductPurchase ProductPurchase
        {
            get { return _ProductPurchase; }
            set
            {
                _ProductPurchase = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchase"));
            }
        }
        private ProductPurchase _ProductPurchase;

        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }
        private Customer _Customer;

        public virtual ICollection<MembershipMember> RenewedMemberships
        {
            get { return _RenewedMemberships ?? (_RenewedMemberships = new HashSet<MembershipMember>()); }
            set
            {
                _RenewedMemberships = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RenewedMemberships"));
            }
        }
        private ICollection<MembershipMember> _RenewedMemberships;

        public virtual MembershipMember PreviousMembership
        {
            get { return _PreviousMembership; }
            set
            {
                _PreviousMembership = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PreviousMembership"));
            }
        }
        private MembershipMember _PreviousMembership;

        public virtual ICollection<MembershipMemberRecurring> MembershipMemberRecurrings
        {
            get { return _MembershipMemberRecurrings ?? (_MembershipMemberRecurrings = new HashSet<MembershipMemberRecurring>()); }
            set
            {
                _MembershipMemberRecurrings = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMemberRecurrings"));
            }
        }
        private ICollection<MembershipMemberRecurring> _MembershipMemberRecurrings;

        public virtual ICollection<MembershipRecurringPayment> MembershipRecurringPayments
        {
            get { return _MembershipRecurringPayments ?? (_MembershipRecurringPayments = new HashSet<MembershipRecurringPayment>()); }
            set
            {
                _MembershipRecurringPayments = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipRecurringPayments"));
            }
        }
        private ICollection<MembershipRecurringPayment> _MembershipRecurringPayments;

        public virtual ICollection<MembershipStat> MembershipStats
        {
            get { return _MembershipStats ?? (_MembershipStats = new HashSet<MembershipStat>()); }
            set
            {
                _MembershipStats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipStats"));
            }
        }
        private ICollection<MembershipStat> _MembershipStats;

        public virtual EmailSent EmailSent
        {
            get { return _EmailSent; }
            set
            {
                _EmailSent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSent"));
            }
        }
        private EmailSent _EmailSent;

        #endregion

        #region methods

        /// <summary>
        /// Returns only the ID, e.g. a row with MembershipMemberID 42 prints as "42" and a row
        /// whose ID was never assigned prints "0".
        /// </summary>
        public override string ToString()
        {
            return MembershipMemberID.ToString();
        }

        /// <summary>
        /// When MembershipMember2 is set, its SuspensionStartDate is used even if that value is
        /// null. This row's own date is used only when MembershipMember2 is null.
        /// </summary>
        public DateTime? SuspendedStartDate
        {
            get
            {
                return this.MembershipMember2 == null ? this.SuspensionStartDate : this.MembershipMember2.SuspensionStartDate;
            }
        }

        /// <summary>
        /// Follows the same rule as SuspendedStartDate, for the end of the window.
        /// </summary>
        public DateTime? SuspendedEndDate
        {
            get
            {
                return this.MembershipMember2 == null ? this.SuspensionEndDate : this.MembershipMember2.SuspensionEndDate;
            }
        }

        /// <summary>
        /// Checks three conditions in order and returns true on the first that holds: the
        /// Suspended* window covers the current local time, DeclinedPaymentSuspension is set, or
        /// IsParentSuspended is true. A row with MembershipMember2 set is never judged by its own
        /// suspension dates in the first check.
        /// </summary>
        public bool IsSuspended
        {
            get
            {
                // The start is inclusive: a start equal to now counts as suspended. A null start
                // skips the window test entirely.
                if(this.SuspendedStartDate.HasValue && this.SuspendedStartDate <= DateTime.Now)
                {
                    // The end is exclusive and a null end leaves the window open. Start yesterday
                    // with no end gives true, and end tomorrow gives true; an end at or before now
                    // falls through to the flag check.
                    if ((this.SuspendedEndDate.HasValue && this.SuspendedEndDate > DateTime.Now) || !this.SuspendedEndDate.HasValue)
                    {
                        return true;
                    }
                }

                // The declined-payment flag is read from this row only, never from
                // MembershipMember2.
                if (this.DeclinedPaymentSuspension) return true;
                return this.IsParentSuspended;
            }
        }

        /// <summary>
        /// Repeats the window test on MembershipMember2's own dates, but only when PrimaryMemberID
        /// has a value. It returns false whenever MembershipMember2 is null, for example when it
        /// was not loaded, even if PrimaryMemberID is set.
        /// </summary>
        public bool IsParentSuspended
        {
            get
            {
                if (this.PrimaryMemberID.HasValue)
                {
                    if (this.MembershipMember2 != null && this.MembershipMember2.SuspensionStartDate.HasValue &&
                        this.MembershipMember2.SuspensionStartDate <= DateTime.Now)
                    {
                        if ((this.MembershipMember2.SuspensionEndDate.HasValue &&
                             this.MembershipMember2.SuspensionEndDate > DateTime.Now) ||
                            !this.MembershipMember2.SuspensionEndDate.HasValue)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// These four are plain auto-properties; unlike the members above, assigning them raises no
        /// PropertyChanged event.
        /// </summary>
        public bool IsUpgraded { get; set; }
        public bool IsRenewal { get; set; }
        public DateTime? LatestPaymentDate { get; set; }
        public DateTime MostRecentDueDate { get; set; }

        /// <summary>
        /// Asks the indexer about every property that TypeDescriptor reports and joins the
        /// non-empty answers with ", ". Because the indexer below always returns null, this is
        /// always an empty string.
        /// </summary>
        public string Error
        {
            get
            {
                var sb = new StringBuilder();
                foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(this))
                {
                    var error = this[prop.Name];
                    if (string.IsNullOrEmpty(error) == false)
                    {
                        sb.Append((sb.Length == 0 ? "" : ", ") + error);
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Per-property validation hook for IDataErrorInfo; it reports no error for any name.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Always true, so this entity always takes part in sync.
        /// </summary>
        public bool PerformSync
        {
            get { return true; }
        }

        /// <summary>
        /// Returns the same list instance on every read, so a caller that adds or removes names
        /// changes the list for this object.
        /// </summary>
        public IList<string> PropertiesToSync
        {
            get { return _propertiesToSync; }
        }

        public string SyncKeyPropertyName
        {
            get { return _syncKeyPropertyName; }
        }

        #endregion

        #region overridden methods

        #endregion
    }
}
