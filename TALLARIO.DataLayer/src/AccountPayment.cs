/*
 * Represents a payment made against a house account, with its amount, date, owning account, return
 * state and audit fields, and presents it as a line item on sales transactions. Setters store
 * values and raise PropertyChanged so bound views refresh. Through ITransactionDetailInformation
 * it appears as a single-quantity line whose price, regular price and extension all equal
 * PaymentAmount, and whose description depends on IsVoid. TransactionDetails holds the related
 * transaction detail rows.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using TALLARIO.DataLayer.Interfaces;
    
    public class AccountPayment : DataLayerBase, INotifyPropertyChanged, ITransactionDetailInformation, IStandardFields, ICompanyStore
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Null-guarded raise point shared by every setter; with no handler attached it does
        /// nothing.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region Primitive Properties
        /// <summary>
        /// Also returned as TransDetInfoID, so a line built from this payment carries this key.
        /// </summary>
        private long _AccountPaymentID;
        public long AccountPaymentID
        {
            get { return _AccountPaymentID; }
            set
            {
                _AccountPaymentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountPaymentID"));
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

        /// <summary>
        /// Single source for the price charged, the regular price and the extension reported
        /// through the interface members below.
        /// </summary>
        private decimal _PaymentAmount;
        public decimal PaymentAmount
        {
            get { return _PaymentAmount; }
            set
            {
                _PaymentAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentAmount"));
            }
        }

        private DateTime _PaymentDate;
        public DateTime PaymentDate
        {
            get { return _PaymentDate; }
            set
            {
                _PaymentDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentDate"));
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

        private DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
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
        /// Nullable, so an unknown state stays distinct from false.
        /// </summary>
        private Nullable<bool> _IsReturned;
        public Nullable<bool> IsReturned
        {
            get { return _IsReturned; }
            set
            {
                _IsReturned = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsReturned"));
            }
        }

        #endregion

        #region Navigation Properties

        private Account _Account;
        public virtual Account Account
        {
            get { return _Account; }
            set
            {
                _Account = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Account"));
            }
        }

        /// <summary>
        /// The getter creates an empty HashSet on first read, so callers can add details without a
        /// null check. Assigning null is allowed, but the next read replaces it with a new empty
        /// set, and that replacement raises no notification.
        /// </summary>
        private ICollection<TransactionDetail> _TransactionDetails;
        public virtual ICollection<TransactionDetail> TransactionDetails
        {
            get
            {
                if (_TransactionDetails == null)
                {
                    _TransactionDetails = new HashSet<TransactionDetail>();
                }
                return _TransactionDetails;
            }
            set
            {
                _TransactionDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionDetails"));
            }
        }

        #endregion

        #region ITransactionDetailInformation
        long ITransactionDetailInformation.TransDetInfoID 
        { 
            get { return this.AccountPaymentID; }
        }

        string ITransactionDetailInformation.TransDetInfoDescription
        {
            // IsVoid and IsReturned select the prefix: a voided payment reads "VOID - House Account
            // Payment", a returned one reads "Return - House Account Payment" and any other reads
            // "House Account Payment". The short description below is built the same way.
            get { return (this.IsVoid ? "VOID - " : (this.IsReturned == true ? "Return - " : "")) +  "House Account Payment"; } 
        }

        string ITransactionDetailInformation.TransDetInfoShortDescription
        {
            get { return (this.IsVoid ? "VOID - " : (this.IsReturned == true ? "Return - " : "")) + "House Account Payment"; } 
        }

        decimal ITransactionDetailInformation.TransDetInfoPriceCharged
        {
            get { return this.PaymentAmount; }
        }

        string ITransactionDetailInformation.TransDetInfoProductUPC
        {
            // A payment has no product, so the UPC is empty, as are the manufacturer, department
            // and item members below.
            get { return ""; } 
        }

        int ITransactionDetailInformation.TransDetInfoQuantity
        {
            // Quantity is fixed at 1, so the extension equals the price charged: a 25.00 payment
            // shows price 25.00, quantity 1 and extension 25.00.
            get { return 1; } 
        }

        decimal ITransactionDetailInformation.TransDetInfoExtension
        {
            get { return this.PaymentAmount; } 
        }

        /// <summary>
        /// Unlike the explicit members above, this and the following members are public, so they
        /// can be called on AccountPayment directly.
        /// </summary>
        public decimal TransDetInfoRegularPrice
        {
            get { return this.PaymentAmount; } 
        }

        public string TransDetInfoManufacturer
        {
            get { return string.Empty; } 
        }

        public string TransDetInfoDepartment
        {
            get { return string.Empty; } 
        }

        public string TransDetInfoItem
        {
            get { return string.Empty; } 
        }

        /// <summary>
        /// Plain auto-properties with no PropertyChanged notification; IsVoid drives the
        /// description prefix above.
        /// </summary>
        public long OriginalAccountPaymentId { get; set; }

        public bool IsVoid { get; set; }
        #endregion
    }
}
