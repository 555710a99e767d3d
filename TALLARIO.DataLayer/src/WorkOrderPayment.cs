/*
 * Records one payment toward a work order, which also serves as a line on a sales transaction
 * through ITransactionDetailInformation. Every setter stores its value and raises PropertyChanged
 * with the property's name, and TransactionDetails is created empty on first read. The
 * transaction-line members present the payment as a one-unit line whose price, regular price and
 * extension all equal PaymentAmount; the descriptions are built from the parent WorkOrder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Every setter raises PropertyChanged without an equality check; the
    /// ITransactionDetailInformation members are computed on read and raise nothing.
    /// </summary>
    public class WorkOrderPayment : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore, ITransactionDetailInformation
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// Stays 0 until a key is assigned, and TransDetInfoID returns it as is.
        /// </summary>
        private long _WorkOrderPaymentID;
        private int _CompanyID;
        private int _StoreID;
        private long _WorkOrderID;
        /// <summary>
        /// PaymentAmount and PaymentTaxAmount are stored separately; the transaction-line members
        /// report PaymentAmount alone and never add the tax to it.
        /// </summary>
        private decimal _PaymentAmount;
        private decimal _PaymentTaxAmount;
        private DateTime _PaymentTimeStamp;
        /// <summary>
        /// Three states: null, false and true; a caller testing "== true" treats null the same as
        /// false.
        /// </summary>
        private bool? _IsReturned;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private WorkOrder _WorkOrder;
        /// <summary>
        /// Lazily created on first read like the other entities' collections; a stored null is
        /// replaced by a new empty set.
        /// </summary>
        private ICollection<TransactionDetail> _TransactionDetails;

        #endregion

        /// <summary>
        /// TransactionDetails is left null here and created by its getter.
        /// </summary>
        public WorkOrderPayment() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public long WorkOrderPaymentID
        {
            get { return _WorkOrderPaymentID; }
            set { _WorkOrderPaymentID = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderPaymentID")); }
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
        public long WorkOrderID
        {
            get { return _WorkOrderID; }
            set { _WorkOrderID = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderID")); }
        }
        public decimal PaymentAmount
        {
            get { return _PaymentAmount; }
            set { _PaymentAmount = value; OnPropertyChanged(new PropertyChangedEventArgs("PaymentAmount")); }
        }
        public decimal PaymentTaxAmount
        {
            get { return _PaymentTaxAmount; }
            set { _PaymentTaxAmount = value; OnPropertyChanged(new PropertyChangedEventArgs("PaymentTaxAmount")); }
        }
        public DateTime PaymentTimeStamp
        {
            get { return _PaymentTimeStamp; }
            set { _PaymentTimeStamp = value; OnPropertyChanged(new PropertyChangedEventArgs("PaymentTimeStamp")); }
        }
        public bool? IsReturned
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
        public virtual WorkOrder WorkOrder
        {
            get { return _WorkOrder; }
            set { _WorkOrder = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrder")); }
        }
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
            set { _TransactionDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("TransactionDetails")); }
        }

        #endregion

        #region ITransactionDetailInformation Items

        /// <summary>
        /// Returns the payment's own key, not the work order's, so a payment not yet given a key
        /// reads as 0.
        /// </summary>
        public long TransDetInfoID
        {
            get { return WorkOrderPaymentID; }
        }

        /// <summary>
        /// Reads the work order's date and ID, so WorkOrder must be loaded. The ID is shown once
        /// the work order has a non-zero key: "Work Order 5/1/2024 Payment (ID=57)".
        /// </summary>
        public string TransDetInfoDescription
        {
            // The date uses the current culture's short date pattern, so the text differs by
            // culture; with WorkOrderID 0 the text is "Work Order 5/1/2024 Payment". A null
            // WorkOrder throws NullReferenceException.
            get { return string.Format("Work Order {0:d} Payment{1}", WorkOrder.WorkOrderDate, (WorkOrder.WorkOrderID != 0) ? string.Format(" (ID={0})", WorkOrder.WorkOrderID) : ""); }
        }

        public string TransDetInfoShortDescription
        {
            // Also needs WorkOrder loaded. With WorkOrderID 57 this gives "Work Order ID=57
            // Payment", and with 0 it gives "Work Order Payment"; the date is left out.
            get { return string.Format("Work Order{0} Payment", (WorkOrder.WorkOrderID != 0) ? string.Format(" ID={0}", WorkOrder.WorkOrderID) : ""); }
        }

        public decimal TransDetInfoPriceCharged
        {
            // The full payment amount, with PaymentTaxAmount not included.
            get { return PaymentAmount; }
        }

        public string TransDetInfoProductUPC
        {
            // A payment has no product, so the UPC is an empty string rather than null.
            get { return ""; }
        }

        /// <summary>
        /// A payment reads as one unit at the payment amount.
        /// </summary>
        public int TransDetInfoQuantity
        {
            get { return 1; }
        }

        public decimal TransDetInfoExtension
        {
            // Matches price times quantity because quantity is 1: a PaymentAmount of 25.00 gives
            // 25.00.
            get { return PaymentAmount; }
        }

        public decimal TransDetInfoRegularPrice
        {
            // Returns the charged price, so regular price and charged price are always equal and
            // the line never shows a discount.
            get { return TransDetInfoPriceCharged; }
        }

        /// <summary>
        /// These three give empty strings rather than null, so callers can use them in text without
        /// a null check.
        /// </summary>
        public string TransDetInfoManufacturer { get { return string.Empty; } }
        public string TransDetInfoDepartment { get { return string.Empty; } }
        public string TransDetInfoItem { get { return string.Empty; } }

        #endregion ITransactionDetailInformation Items
    }
}
