/*
 * Represents a customer's store credit account for one company and store: its rate, credit limit,
 * current balance and last statement date, plus the charges, payments and external accounts tied
 * to it. Every property setter stores the value and then raises PropertyChanged with the
 * property's name, so bound views refresh after any assignment, even one that leaves the value the
 * same. The collection properties return an empty set on first read instead of null. The
 * navigation properties are virtual, which lets Entity Framework substitute lazy-loading proxies.
 * AvailableBalance works out the room left to spend from CreditLimit and CurrentBalance, and the
 * indexer gives data binding a simple credit-limit check.
 */
using TALLARIO.DataLayer.Interfaces;
using System.Collections.Generic;
using System;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace TALLARIO.DataLayer
{
    public class Account : DataLayerBase, INotifyPropertyChanged, IDataErrorInfo, IStandardFields, ICompanyStore
    {
        #region Primitive Properties
    
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached, because invoking the null
        /// delegate of an event with no subscribers would throw NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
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
    
        private int _CustomerID;
        public int CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
        }
    
        private decimal _APR;
        public decimal APR
        {
            get { return _APR; }
            set
            {
                _APR = value;
                OnPropertyChanged(new PropertyChangedEventArgs("APR"));
            }
        }
    
        private System.DateTime _DateEstablished;
        public System.DateTime DateEstablished
        {
            get { return _DateEstablished; }
            set
            {
                _DateEstablished = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DateEstablished"));
            }
        }
    
        private decimal _CreditLimit;
        public decimal CreditLimit
        {
            get { return _CreditLimit; }
            set
            {
                _CreditLimit = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CreditLimit"));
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
        /// Nullable, so an account can exist with no recorded balance; AvailableBalance needs this
        /// to hold a value.
        /// </summary>
        private Nullable<decimal> _CurrentBalance;
        public Nullable<decimal> CurrentBalance
        {
            get { return _CurrentBalance; }
            set
            {
                _CurrentBalance = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CurrentBalance"));
            }
        }
    
        private Nullable<System.DateTime> _LastStatementDate;
        public Nullable<System.DateTime> LastStatementDate
        {
            get { return _LastStatementDate; }
            set
            {
                _LastStatementDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastStatementDate"));
            }
        }

        /// <summary>
        /// Created as an empty HashSet on first read, so callers can add charges to a new account
        /// without a null check; this default creation raises no PropertyChanged, only an explicit
        /// assignment does.
        /// </summary>
        private ICollection<AccountCharge> _AccountCharges;
        public virtual ICollection<AccountCharge> AccountCharges
        {
            get
            {
                if (_AccountCharges == null)
                {
                    _AccountCharges = new HashSet<AccountCharge>();
                }
                return _AccountCharges;
            }
            set
            {
                _AccountCharges = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountCharges"));
            }
        }

        /// <summary>
        /// Same lazy empty-set rule as AccountCharges.
        /// </summary>
        private ICollection<AccountPayment> _AccountPayments;
   
        public virtual ICollection<AccountPayment> AccountPayments
        {
            get
            {
                if (_AccountPayments == null)
                {
                    _AccountPayments = new HashSet<AccountPayment>();
                }
                return _AccountPayments;
            }
            set
            {
                _AccountPayments = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountPayments"));
            }
        }
        private Customer _Customer;
        public virtual Customer Customer
        {
            get
            {
                return _Customer;
            }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }
        /// <summary>
        /// Same lazy empty-set rule as AccountCharges.
        /// </summary>
        private ICollection<ExternalAccount> _ExternalAccounts;
        public virtual ICollection<ExternalAccount> ExternalAccounts
        {
            get
            {
                if (_ExternalAccounts == null)
                {
                    _ExternalAccounts = new HashSet<ExternalAccount>();
                }
                return _ExternalAccounts;
            }
            set
            {
                _ExternalAccounts = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExternalAccounts"));
            }
        }



        #region IDataErrorInfo Members
        /// <summary>
        /// Shows the account by its key alone, e.g. an account with AccountID 1042 displays as
        /// "1042".
        /// </summary>
        public override string ToString()
        {
            return AccountID.ToString();
        }
        /// <summary>
        /// Credit still open to spend, CreditLimit minus CurrentBalance: a limit of 500.00 with a
        /// balance of 120.00 gives 380.00, and a balance above the limit gives a negative result.
        /// CurrentBalance must have a value, since reading Value on a null balance throws
        /// InvalidOperationException.
        /// </summary>
        public decimal AvailableBalance
        {
            get { return (this.CreditLimit - this.CurrentBalance.Value); }
        }

        public bool HasErrors { get; private set; }

        /// <summary>
        /// Data-binding validation hook: each lookup first resets Error to empty, so Error reflects
        /// only the column checked last. Only CreditLimit is tested; a value such as -50 puts the
        /// negative-limit message in Error, while zero or any positive limit leaves it empty.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                Error = "";
                if (columnName == "CreditLimit")
                {
                    if(CreditLimit<0)
                    Error = Error + " Credit Limit can't be a negative number";
                }
                return Error;
            }
        }

        public string Error { get; private set; }
        #endregion
        #endregion
    }
}
