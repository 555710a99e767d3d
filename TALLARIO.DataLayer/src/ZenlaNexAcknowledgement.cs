/*
 * Holds one order acknowledgement header identified by ZenlaNexAckId, with order numbers,
 * account and ship-to identifiers, the order date and total, a type string, an Imported flag, a
 * merged purchase order number, and the set of ZenlaNexAcknowledgementDetail lines. Each
 * setter stores the value and raises PropertyChanged with the property name, whether or not the
 * value changed. The lines refer back through their ZenlaNexAckId and
 * ZenlaNexAcknowledgement properties; nothing in this class keeps those in step with the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// No handler is attached internally and no property is derived from another; every value here
    /// is stored exactly as given.
    /// </summary>
    public class ZenlaNexAcknowledgement : DataLayerBase
    {
        public ZenlaNexAcknowledgement()
        { 
        }
        // PropertyChanged Event
        public event PropertyChangedEventHandler PropertyChanged;
   
        // Called when property is changed
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Reading the event into a local before the null check avoids invoking a delegate
            // cleared in between; with no subscribers the call is skipped.
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, e);
            }
        }
        private long _ZenlaNexAckId;
        public long ZenlaNexAckId
        {
            get { return _ZenlaNexAckId; }
            set
            {
                _ZenlaNexAckId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ZenlaNexAckId"));
            }
        }
        private string _PurchaseOrderNumber = string.Empty;
        public string PurchaseOrderNumber
        {
            get { return _PurchaseOrderNumber; }
            set
            {
                _PurchaseOrderNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderNumber"));
            }
        }
        private string _AccountId = string.Empty;
        public string AccountId
        {
            get { return _AccountId; }
            set
            {
                _AccountId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountId"));
            }
        }
        private string _FenveNorOrderNumber = string.Empty;
        public string FenveNorOrderNumber
        {
            get { return _FenveNorOrderNumber; }
            set
            {
                _FenveNorOrderNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FenveNorOrderNumber"));
            }
        }
        private string _ConfirmationId = string.Empty;
        public string ConfirmationId
        {
            get { return _ConfirmationId; }
            set
            {
                _ConfirmationId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ConfirmationId"));
            }
        }
        /// <summary>
        /// Nullable, so null means no order date stored and stays distinct from any real date.
        /// </summary>
        private DateTime? _OrderPlacedDate;
        public DateTime? OrderPlacedDate
        {
            get { return _OrderPlacedDate; }
            set
            {
                _OrderPlacedDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OrderPlacedDate"));
            }
        }
        private string _ShipToID = string.Empty;
        public string ShipToID
        {
            get { return _ShipToID; }
            set
            {
                _ShipToID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipToID"));
            }
        }
        /// <summary>
        /// Stored as given and not computed from the lines: for lines of 2 at 10.00 and 1 at 5.00
        /// this class does not produce 25.00; whatever was assigned is what it reports.
        /// </summary>
        private decimal _TotalOrderAmount;
        public decimal TotalOrderAmount
        {
            get { return _TotalOrderAmount; }
            set
            {
                _TotalOrderAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TotalOrderAmount"));
            }
        }
        private string _OrderType = string.Empty;
        public string OrderType
        {
            get { return _OrderType; }
            set
            {
                _OrderType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OrderType"));
            }
        }
        /// <summary>
        /// Plain flag that is false on a new instance; nothing in this class sets it.
        /// </summary>
        private bool _Imported;
        public bool Imported
        {
            get { return _Imported; }
            set
            {
                _Imported = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Imported"));
            }
        }
        private string _MergedPurchaseOrderNumber = string.Empty;
        public string MergedPurchaseOrderNumber
        {
            get { return _MergedPurchaseOrderNumber; }
            set
            {
                _MergedPurchaseOrderNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MergedPurchaseOrderNumber"));
            }
        }
        private ICollection<ZenlaNexAcknowledgementDetail> _ZenlaNexAcknowledgementDetails;
        /// <summary>
        /// Created lazily as an empty HashSet on first read, and virtual so Entity Framework can
        /// supply a lazy-loading proxy; assigning null is allowed and the next read yields a new
        /// empty set. Adding lines does not raise PropertyChanged; only replacing the collection
        /// does.
        /// </summary>
        public virtual ICollection<ZenlaNexAcknowledgementDetail> ZenlaNexAcknowledgementDetails
        {
            get
            {
                if (_ZenlaNexAcknowledgementDetails == null)
                    _ZenlaNexAcknowledgementDetails = new HashSet<ZenlaNexAcknowledgementDetail>();
                return _ZenlaNexAcknowledgementDetails;
            }
            set
            {
                _ZenlaNexAcknowledgementDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ZenlaNexAcknowledgementDetails"));
            }
        }
    }
}
