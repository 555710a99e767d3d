/*
 * Describes one payment type that a company and store accept: its text name PmntType, an optional
 * AcQbPtAccountID and audit fields, together with the product returns, transaction payment details
 * and sales orders that refer to it. Each setter raises PropertyChanged on every assignment. The
 * three collections are created empty on first read, so callers can add to them without a null
 * check. Nothing here validates the name or the account value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{    
    public class PaymentType : DataLayerBase, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Leaves every field at its default: ids 0, Active false, strings empty and collections
        /// not yet created.
        /// </summary>
        public PaymentType()
        {
            
        }
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. It is called even when the assigned
        /// value equals the old one.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
        #region Mapped Properties
        private Int32 _PaymentTypeID;
        public Int32 PaymentTypeID
        {
            get { return _PaymentTypeID; }
            set
            {
                _PaymentTypeID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("PaymentTypeID"));
            }
        }
        private Int32 _CompanyID;
        public Int32 CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
        private Int32 _StoreID;
        public Int32 StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so a new record reads as empty until null is
        /// assigned.
        /// </summary>
        private string _PmntType = string.Empty;
        public string PmntType
        {
            get { return _PmntType; }
            set
            {
                _PmntType = value;
            OnPropertyChanged(new PropertyChangedEventArgs("PmntType"));
            }
        }
        /// <summary>
        /// Nullable, so "no value" (null) is distinct from 0.
        /// </summary>
        private int? _AcQbPtAccountID;
        public int? AcQbPtAccountID
        {
            get { return _AcQbPtAccountID; }
            set
            {
                _AcQbPtAccountID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("AcQbPtAccountID"));
            }
        }
        private Int32 _UpdateUserID;
        public Int32 UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        /// <summary>
        /// Starts at DateTime.MinValue; nothing in this class fills in the audit fields.
        /// </summary>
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
        private ICollection<ProductReturn> _ProductReturns;
        /// <summary>
        /// The getter never returns null: it creates an empty HashSet on first read, or after null
        /// is assigned. Virtual so Entity Framework can override it for lazy loading.
        /// </summary>
        public virtual ICollection<ProductReturn> ProductReturns
        {
            get
            {
                if (_ProductReturns == null)
                {
                    _ProductReturns = new HashSet<ProductReturn>();
                }
                return _ProductReturns;
            }
            set
            {
                _ProductReturns = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ProductReturns"));
            }
        }
        private ICollection<TransactionPaymentDetail> _TransactionPaymentDetails;
        /// <summary>
        /// Lazy creation works the same as for ProductReturns. Only replacing the whole collection
        /// raises PropertyChanged; adding or removing items through the getter does not.
        /// </summary>
        public virtual ICollection<TransactionPaymentDetail> TransactionPaymentDetails
        {
            get
            {
                if (_TransactionPaymentDetails == null)
                {
                    _TransactionPaymentDetails = new HashSet<TransactionPaymentDetail>();
                }
                return _TransactionPaymentDetails;
            }
            set
            {
                _TransactionPaymentDetails = value;
            OnPropertyChanged(new PropertyChangedEventArgs("TransactionPaymentDetails"));
            }
        }
        private ICollection<SalesOrder> _SalesOrders;
        /// <summary>
        /// Lazy creation works the same way. An assigned collection is kept exactly as given, so
        /// its concrete type and contents are the caller's.
        /// </summary>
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
        #endregion Mapped Properties
    }
}
