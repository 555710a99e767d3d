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

        #endregion

        public DiscountDetail() { }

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

        #endregion
    }
}
