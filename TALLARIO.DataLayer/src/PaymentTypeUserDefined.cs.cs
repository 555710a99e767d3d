/*
 * Holds a payment type that a store defines for itself: its text PmntType, a UserDefinedIndex, an
 * optional AcQbPtAccountID and audit fields, together with the transaction payment details that
 * refer to it. Each setter raises PropertyChanged on every assignment. The collection is created
 * empty on first read. Nothing here checks or limits UserDefinedIndex or PmntType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{    
    public class PaymentTypeUserDefined : DataLayerBase, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// New records start with ids and UserDefinedIndex at 0, Active false and strings empty.
        /// </summary>
        public PaymentTypeUserDefined()
        {
            
        }
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. There is no equality check, so
        /// assigning the same value still notifies.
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
        private Int32 _PaymentTypeUserDefinedID;
        public Int32 PaymentTypeUserDefinedID
        {
            get { return _PaymentTypeUserDefinedID; }
            set
            {
                _PaymentTypeUserDefinedID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("PaymentTypeUserDefinedID"));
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
        /// Starts empty rather than null; its content is not checked.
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
        private Int32 _UserDefinedIndex;
        /// <summary>
        /// A plain integer with no range check; it starts at 0 until set.
        /// </summary>
        public Int32 UserDefinedIndex
        {
            get { return _UserDefinedIndex; }
            set
            {
                _UserDefinedIndex = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UserDefinedIndex"));
            }
        }
        private int? _AcQbPtAccountID;
        /// <summary>
        /// Nullable, so null and 0 are separate states.
        /// </summary>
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
        /// Starts at DateTime.MinValue; nothing in this class fills it in.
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
        /// <summary>
        /// Starts false, so a new record is inactive until Active is set.
        /// </summary>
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
        private ICollection<TransactionPaymentDetail> _TransactionPaymentDetails;
        /// <summary>
        /// The getter never returns null: it creates an empty HashSet on first read, or after null
        /// is assigned. Virtual so Entity Framework can override it for lazy loading. Changing the
        /// contents raises no PropertyChanged; only replacing the collection does.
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
        #endregion Mapped Properties
    }
}
