/*
 * Holds one record with a long key, an optional link to a RangeLaneReservation and a lazily
 * created set of TransactionPaymentDetail rows, and raises PropertyChanged by name on every
 * assignment.
 */
using System.Collections.Generic;
using System.ComponentModel;


namespace TALLARIO.DataLayer
{
    public class WebDepositDetailType : DataLayerBase
    {
        public WebDepositDetailType()
        {
        }
        #region Component Model
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
        #region Properties
        long _WebDepositDetailTypeID;
        public long WebDepositDetailTypeID
        {
            get 
            {
                return _WebDepositDetailTypeID;
            }
            set 
            {
                _WebDepositDetailTypeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WebDepositDetailTypeID"));
            }
        }
        /// <summary>
        /// Nullable, so a record can exist with no reservation. It is stored apart from the
        /// RangeLaneReservation reference, and neither setter updates the other.
        /// </summary>
        long? _RangeLaneReservationID;
        public long? RangeLaneReservationID
        {
            get 
            {
                return _RangeLaneReservationID;
            }
            set 
            {
                _RangeLaneReservationID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeLaneReservationID"));
            }
        }
        RangeLaneReservation _RangeLaneReservation;
        /// <summary>
        /// Virtual so a derived type can override it. Assigning null here leaves
        /// RangeLaneReservationID unchanged.
        /// </summary>
        public virtual RangeLaneReservation RangeLaneReservation
        {
            get 
            {
                return _RangeLaneReservation;
            }
            set 
            {
                _RangeLaneReservation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeLaneReservation"));
            }
        }
        ICollection<TransactionPaymentDetail> _TransactionPaymentDetails;
        public virtual ICollection<TransactionPaymentDetail> TransactionPaymentDetails
        {
            // An empty HashSet is created on first read, so enumerating or adding needs no null
            // check. Adding an element already in the set leaves the count unchanged.
            get 
            {
                if (_TransactionPaymentDetails == null)
                    _TransactionPaymentDetails = new HashSet<TransactionPaymentDetail>();
                return _TransactionPaymentDetails;
            }
            set 
            {
                _TransactionPaymentDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionPaymentDetails"));
            }
        }
        #endregion
    }
}
