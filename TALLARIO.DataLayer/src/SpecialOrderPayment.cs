/*
 * Holds one payment made toward a special order, with its amount and time and whether it was
 * returned. Every setter stores its value and raises PropertyChanged with the property's name.
 */
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// IsReturned is nullable; null counts as not returned.
    /// </summary>
    public class SpecialOrderPayment : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore, ITransactionDetailInformation
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// Primary key of the payment. TransDetInfoID reads it back, so a payment not yet given a
        /// key reports 0 there.
        /// </summary>
        private long _SpecialOrderPaymentID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Foreign key to the order. It is stored apart from the SpecialOrder reference, and
        /// setting either one leaves the other as it was.
        /// </summary>
        private long _SpecialOrderID;
        private decimal _PaymentAmount;
        private DateTime _PaymentTimeStamp;
        /// <summary>
        /// Three states: null, true and false. A new instance starts at null, not false.
        /// </summary>
        private Nullable<bool> _IsReturned;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// Starts as an empty string, so a new instance never reads null here, though the setter
        /// still stores a null it is given.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private SpecialOrder _SpecialOrder;
        /// <summary>
        /// Stays null until the TransactionDetails getter first runs.
        /// </summary>
        private ICollection<TransactionDetail> _TransactionDetails;

        #endregion

        /// <summary>
        /// Leaves every field at its default: keys and amounts 0, both timestamps
        /// DateTime.MinValue, Active false and navigation references null.
        /// </summary>
        public SpecialOrderPayment() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no handler attached, the setters still store their value and build the event
            // arguments; only the call is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public long SpecialOrderPaymentID
        {
            get { return _SpecialOrderPaymentID; }
            // There is no equality check, so assigning the value already held still raises
            // PropertyChanged, and the same holds for every setter below.
            set { _SpecialOrderPaymentID = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderPaymentID")); }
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
        public long SpecialOrderID
        {
            get { return _SpecialOrderID; }
            set { _SpecialOrderID = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderID")); }
        }
        public decimal PaymentAmount
        {
            get { return _PaymentAmount; }
            set { _PaymentAmount = value; OnPropertyChanged(new PropertyChangedEventArgs("PaymentAmount")); }
        }
        public DateTime PaymentTimeStamp
        {
            get { return _PaymentTimeStamp; }
            set { _PaymentTimeStamp = value; OnPropertyChanged(new PropertyChangedEventArgs("PaymentTimeStamp")); }
        }
        public Nullable<bool> IsReturned
        {
            get { return _IsReturned; }
            set { _IsReturned = value; OnPropertyChanged(new PropertyChangedEventArgs("IsReturned")); }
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
        /// <summary>
        /// TransDetInfoDescription and TransDetInfoShortDescription both dereference this
        /// reference, so they throw NullReferenceException while it is null.
        /// </summary>
        public virtual SpecialOrder SpecialOrder
        {
            get { return _SpecialOrder; }
            set { _SpecialOrder = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrder")); }
        }
        public virtual ICollection<TransactionDetail> TransactionDetails
        {
            get
            {
                // The first read creates and keeps an empty HashSet, so later reads return that
                // same instance. This creation raises no PropertyChanged.
                if (_TransactionDetails == null)
                {
                    _TransactionDetails = new HashSet<TransactionDetail>();
                }
                return _TransactionDetails;
            }
            // Assigning null is accepted; the next read then replaces it with a fresh empty set.
            set { _TransactionDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("TransactionDetails")); }
        }

        #endregion

        #region ITransactionDetailInformation Items

        public long TransDetInfoID
        {
            get { return SpecialOrderPaymentID; }
        }

        /// <summary>
        /// Reads the special order's date and ID, so SpecialOrder must be loaded. The ID is shown
        /// once the order has a non-zero key: "Special Order 5/1/2024 Payment (ID=57)".
        /// </summary>
        public string TransDetInfoDescription
        {
            // {0:d} is the short date pattern of the current culture. With SpecialOrderID 0 the
            // suffix is dropped, giving "Special Order 5/1/2024 Payment".
            get { return string.Format("Special Order {0:d} Payment{1}", SpecialOrder.SpecialOrderDate, (SpecialOrder.SpecialOrderID != 0) ? string.Format(" (ID={0})", SpecialOrder.SpecialOrderID) : ""); }
        }

        public string TransDetInfoShortDescription
        {
            // Leaves the date out. SpecialOrderID 57 gives "Special Order ID=57 Payment", and
            // SpecialOrderID 0 gives "Special Order Payment".
            get { return string.Format("Special Order{0} Payment", (SpecialOrder.SpecialOrderID != 0) ? string.Format(" ID={0}", SpecialOrder.SpecialOrderID) : ""); }
        }

        public decimal TransDetInfoPriceCharged
        {
            get { return PaymentAmount; }
        }

        public string TransDetInfoProductUPC
        {
            get { return ""; }
        }

        /// <summary>
        /// A payment reads as one unit at the payment amount.
        /// </summary>
        public int TransDetInfoQuantity
        {
            get { return 1; }
        }

        /// <summary>
        /// Quantity is fixed at 1, so the extension equals the amount: 1 × 25.00 = 25.00.
        /// </summary>
        public decimal TransDetInfoExtension
        {
            get { return PaymentAmount; }
        }

        public decimal TransDetInfoRegularPrice
        {
            // Goes through TransDetInfoPriceCharged, so the regular and charged prices are both
            // PaymentAmount and always equal.
            get { return TransDetInfoPriceCharged; }
        }

        /// <summary>
        /// These three, like the UPC, carry no value for a payment.
        /// </summary>
        public string TransDetInfoManufacturer { get { return string.Empty; } }
        public string TransDetInfoDepartment { get { return string.Empty; } }
        public string TransDetInfoItem { get { return string.Empty; } }

        #endregion ITransactionDetailInformation Items
    }
}
