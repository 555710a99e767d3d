/*
 * Records the membership discount given on one sold line: the membership or membership incentive
 * that granted it and the amount taken off the regular price. Every setter stores its value and
 * raises PropertyChanged with the property's name.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// MembershipID and MembershipIncentiveID are both nullable; a discount names at least one of them.
    /// </summary>
    public class DiscountDetail : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        private int _DiscountDetailID;
        private int _CompanyID;
        private int _StoreID;
        private Nullable<int> _MembershipID;
        private Nullable<int> _MembershipIncentiveID;
        private decimal _Amount;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private Membership _Membership;
        private MembershipIncentive _MembershipIncentive;
        private ICollection<LayawayDetail> _LayawayDetails;
        private ICollection<OutboundFirearm> _OutboundFirearms;
        private ICollection<ProductKitDetail> _ProductKitDetails;
        private ICollection<ProductPurchase> _ProductPurchases;
        private ICollection<SalesOrderDetail> _SalesOrderDetails;
        private ICollection<SpecialOrderDetail> _SpecialOrderDetails;
        private ICollection<WorkOrderDetail> _WorkOrderDetails;

        #endregion

        /// <summary>
        /// Does no work: the string field starts empty, numbers and flags keep their defaults, and
        /// the seven collection fields stay null until their getters first read them.
        /// </summary>
        public DiscountDetail() { }

        /// <summary>
        /// Each assignment sends this instance as sender and a new PropertyChangedEventArgs that
        /// carries the property's name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public int DiscountDetailID
        {
            get { return _DiscountDetailID; }
            // No setter here compares the new value with the old one, so assigning the same number
            // again still raises the event.
            set { _DiscountDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetailID")); }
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
        /// Stores null or any int exactly as given; this setter does not look at
        /// MembershipIncentiveID or at the Membership navigation.
        /// </summary>
        public Nullable<int> MembershipID
        {
            get { return _MembershipID; }
            set { _MembershipID = value; OnPropertyChanged(new PropertyChangedEventArgs("MembershipID")); }
        }
        public Nullable<int> MembershipIncentiveID
        {
            get { return _MembershipIncentiveID; }
            set { _MembershipIncentiveID = value; OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentiveID")); }
        }
        /// <summary>
        /// Kept exactly as passed, with no sign or range check, so zero or a negative amount is
        /// stored unchanged.
        /// </summary>
        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; OnPropertyChanged(new PropertyChangedEventArgs("Amount")); }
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
        /// <summary>
        /// The field starts as an empty string, so a new instance reads "" here rather than null;
        /// the setter still stores a null if one is passed.
        /// </summary>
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
        /// <summary>
        /// Holds its own reference, separate from MembershipID: setting one leaves the other
        /// unchanged in this class. Marking it virtual lets Entity Framework put a proxy in its
        /// place that loads it when first read.
        /// </summary>
        public virtual Membership Membership
        {
            get { return _Membership; }
            set { _Membership = value; OnPropertyChanged(new PropertyChangedEventArgs("Membership")); }
        }
        public virtual MembershipIncentive MembershipIncentive
        {
            get { return _MembershipIncentive; }
            set { _MembershipIncentive = value; OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentive")); }
        }
        /// <summary>
        /// When the field is null, the first read creates an empty HashSet, stores it and returns
        /// it without raising PropertyChanged, so a caller can Add at once; later reads return that
        /// same set.
        /// </summary>
        public virtual ICollection<LayawayDetail> LayawayDetails
        {
            get
            {
                if (_LayawayDetails == null)
                {
                    _LayawayDetails = new HashSet<LayawayDetail>();
                }
                return _LayawayDetails;
            }
            // Stores whatever is passed, including null; after null, the next read builds a fresh
            // empty HashSet, so the getter never returns null and any items the old set held in
            // memory are no longer reachable from here.
            set { _LayawayDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("LayawayDetails")); }
        }
        /// <summary>
        /// Uses the same create-on-first-read pattern as LayawayDetails; this set is separate from
        /// the OutboundFirearms collection that DispositionAddress keeps.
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
            set { _OutboundFirearms = value; OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearms")); }
        }
        public virtual ICollection<ProductKitDetail> ProductKitDetails
        {
            get
            {
                if (_ProductKitDetails == null)
                {
                    _ProductKitDetails = new HashSet<ProductKitDetail>();
                }
                return _ProductKitDetails;
            }
            set { _ProductKitDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductKitDetails")); }
        }
        public virtual ICollection<ProductPurchase> ProductPurchases
        {
            get
            {
                if (_ProductPurchases == null)
                {
                    _ProductPurchases = new HashSet<ProductPurchase>();
                }
                return _ProductPurchases;
            }
            set { _ProductPurchases = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchases")); }
        }
        public virtual ICollection<SalesOrderDetail> SalesOrderDetails
        {
            get
            {
                if (_SalesOrderDetails == null)
                {
                    _SalesOrderDetails = new HashSet<SalesOrderDetail>();
                }
                return _SalesOrderDetails;
            }
            set { _SalesOrderDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetails")); }
        }
        public virtual ICollection<SpecialOrderDetail> SpecialOrderDetails
        {
            get
            {
                if (_SpecialOrderDetails == null)
                {
                    _SpecialOrderDetails = new HashSet<SpecialOrderDetail>();
                }
                return _SpecialOrderDetails;
            }
            set { _SpecialOrderDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDetails")); }
        }
        /// <summary>
        /// As with the other six collections, a HashSet keeps only one of two elements whose Equals
        /// and GetHashCode match, so adding an equal WorkOrderDetail a second time leaves the count
        /// unchanged.
        /// </summary>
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
            set { _WorkOrderDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDetails")); }
        }

        #endregion
    }
}
