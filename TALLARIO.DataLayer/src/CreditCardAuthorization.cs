/*
 * Records one card authorization for a customer: the card's last four digits, the amount, auth
 * code, payment type and routing value, the redeemed and voided flags, and audit fields. Each
 * setter stores its value and raises PropertyChanged with the property's name, so bound views
 * refresh after every assignment, even a repeat of the same value.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.ComponentModel;

    public class CreditCardAuthorization : DataLayerBase, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips raising when nothing has subscribed, because invoking a null event
        /// would throw NullReferenceException.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
        #region Declarations
        /// <summary>
        /// The ID is a long, unlike the int keys of the other records, so values past
        /// Int32.MaxValue (2,147,483,647) fit.
        /// </summary>
        private long _CreditCardAuthorizationID;
        private int _CustomerID;
        private string _Last4CardNumber = string.Empty;
        /// <summary>
        /// Amount is decimal, so a value such as 19.99 is stored exactly with no binary rounding;
        /// its sign and range are not checked here.
        /// </summary>
        private decimal _Amount;
        private string _AuthCode = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// IsRedeemed and IsVoided are independent flags, both false on a new record, and no code
        /// here keeps them from being true together.
        /// </summary>
        private bool _IsRedeemed;
        private bool _IsVoided;
        private int _PaymentTypeID;
        private string _CRoutingId = string.Empty;
        /// <summary>
        /// UpdateEmployee and CustomerName start null, unlike the other strings, which start as
        /// string.Empty, so code reading them should allow for null.
        /// </summary>
        private string _updateEmployee;

        private string _customerName;
        #endregion //Declarations

        #region Public Properties
        public long CreditCardAuthorizationID
        {
            get { return _CreditCardAuthorizationID; }
            set { _CreditCardAuthorizationID = value; OnPropertyChanged(new PropertyChangedEventArgs("CreditCardAuthorizationID")); }

        }

        public int CustomerID
        {
            get { return _CustomerID; }
            set { _CustomerID = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerID")); }

        }

        /// <summary>
        /// Last4CardNumber takes any string; its length and digits are not checked here.
        /// </summary>
        public string Last4CardNumber
        {
            get { return _Last4CardNumber; }
            set { _Last4CardNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("Last4CardNumber")); }
        }

        public decimal Amount
        {
            get { return _Amount; }
            set { _Amount = value; OnPropertyChanged(new PropertyChangedEventArgs("Amount")); }

        }

        public string AuthCode
        {
            get { return _AuthCode; }
            set { _AuthCode = value; OnPropertyChanged(new PropertyChangedEventArgs("AuthCode")); }

        }

        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }

        }

        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            // UpdateDateTime holds DateTime.MinValue until assigned; other setters don't touch it.
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }

        }

        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
            
        }

        public bool IsRedeemed
        {
            get { return _IsRedeemed; }
			set { _IsRedeemed = value; OnPropertyChanged(new PropertyChangedEventArgs("IsRedeemed")); }
            
        }

        public bool IsVoided
        {
            get { return _IsVoided; }
			set { _IsVoided = value; OnPropertyChanged(new PropertyChangedEventArgs("IsVoided")); }
            
        }

        public int PaymentTypeID
        {
            get { return _PaymentTypeID; }
			set { _PaymentTypeID = value; OnPropertyChanged(new PropertyChangedEventArgs("PaymentTypeID")); }
            
        }

        public string CRoutingId
        {
            get { return _CRoutingId; }
			set { _CRoutingId = value; OnPropertyChanged(new PropertyChangedEventArgs("CRoutingId")); }
        }

        public string UpdateEmployee
        {
            get
            {
                return (this._updateEmployee);
            }
            set
            {
                this._updateEmployee = value;
                // The literal here must match the property name; if only the property is renamed,
                // listeners bound to UpdateEmployee stop refreshing.
                this.OnPropertyChanged(new PropertyChangedEventArgs("UpdateEmployee"));
            }
        }
        public string CustomerName
        {
            get
            {
                return (this._customerName);
            }
            set
            {
                this._customerName = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("CustomerName"));
            }
        }
    #endregion //Public Properties
}
}
