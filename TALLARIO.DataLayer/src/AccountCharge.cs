/*
 * Records one charge against a store account for a given company and store, linking the account,
 * the transaction that produced it and the amount charged. AccountID and TransactionID hold the
 * key values, while the virtual Account and Transaction properties carry the related entities that
 * Entity Framework can load in. Each setter assigns its field and then raises PropertyChanged with
 * the property name, whether or not the value changed. The update fields record who last changed
 * the row, when, and from which machine.
 */
using TALLARIO.DataLayer.Interfaces;

using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace TALLARIO.DataLayer
{
    public class AccountCharge : DataLayerBase, IStandardFields, ICompanyStore
    {
    
        #region Primitive Properties

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached, since invoking an event with no
        /// subscribers would throw NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        private long _AccountChargeID;
        public long AccountChargeID
        {
            get { return _AccountChargeID; }
            set
            {
                _AccountChargeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountChargeID"));
            }
        }

        private int _CompanyID;
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        private int _StoreID;
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        private long _AccountID;
        public long AccountID
        {
            get { return _AccountID; }
            set
            {
                _AccountID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountID"));
            }
        }

        private long _TransactionID;
        public long TransactionID
        {
            get { return _TransactionID; }
            set
            {
                _TransactionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionID"));
            }
        }

        /// <summary>
        /// Decimal keeps the amount exact in base ten, so summing charges such as 19.99 and 0.01
        /// gives exactly 20.00 with no binary rounding drift.
        /// </summary>
        private decimal _ChargeAmount;
        public decimal ChargeAmount
        {
            get { return _ChargeAmount; }
            set
            {
                _ChargeAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChargeAmount"));
            }
        }

        private int _UpdateUserID;
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        private System.DateTime _UpdateDateTime;
        public System.DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        /// <summary>
        /// Starts as an empty string instead of null, so a new charge reads "" here until a machine
        /// name is assigned.
        /// </summary>
        private string _UpdateMachineName = string.Empty;

        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        private bool _Active;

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
        /// Navigation to the owning account, matching AccountID; it has no lazy default and reads
        /// null until assigned or loaded.
        /// </summary>
        private Account _Account;
        public virtual Account Account
        {
            get
            {
                return _Account;
            }
            set
            {
                _Account = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Account"));
            }
        }
        /// <summary>
        /// Navigation to the transaction behind this charge, matching TransactionID; like Account,
        /// it reads null until assigned or loaded.
        /// </summary>
        private Transaction _Transaction;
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

        #endregion
    }
}
