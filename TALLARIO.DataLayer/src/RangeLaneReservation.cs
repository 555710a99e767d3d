/*
 * Represents one customer's lane booking at a set moment, with the amount paid, a redeemed flag,
 * optional purchase and email links, and its web deposit detail types. LaneDate, ReservationTime,
 * LaneDay and the customer names are computed on every read from RSVDTStamp and the linked
 * Customer, so both must be set before they are shown. AmountPaid feeds HasAmountPaid and
 * AmountPaidFormatted, and through them ReservationString, which also looks up the lane name among
 * the customer's RangeLanes. Each setter raises PropertyChanged under its own name only.
 */
namespace TALLARIO.DataLayer
{
    using TALLARIO.DataLayer.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public class RangeLaneReservation : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region implement INotifyPropertyChanged

        /// <summary>
        /// Raised by setters under their own property name. Computed properties are never
        /// re-announced when RSVDTStamp, Customer or AmountPaid change, so listeners must watch
        /// those source names.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        
        #endregion

        private DateTime _laneDate;
        public DateTime LaneDate
        {
            // Always the calendar date of RSVDTStamp with the time set to midnight; a stamp at
            // 14:30 gives that same day at 00:00.
            get { return RSVDTStamp.Date; }
            set
            {
                _laneDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LaneDate"));
            }
        }

        private string _reservationTime;
        public string ReservationTime
        {
            // Formats the hour and minute of RSVDTStamp as 24-hour HH:mm by left-padding each to
            // two digits: 9:05 gives "09:05" and 14:30 gives "14:30". Seconds are dropped.
            get { return RSVDTStamp.Hour.ToString().PadLeft(2, '0') + ":" + RSVDTStamp.Minute.ToString().PadLeft(2, '0'); }
            set
            {
                _reservationTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReservationTime"));
            }
        }

        private string _customerNameLast;
        public string CustomerNameLast
        {
            // Read from the linked Customer and trimmed of surrounding spaces, so a padded stored
            // name shows without the padding. The Customer navigation must be loaded for this to
            // return a value.
            get { return this.Customer.LastName.ToString().Trim(); }
            set
            {
                _customerNameLast = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerNameLast"));
            }
        }
        private string _customerNameFirst;
        public string CustomerNameFirst
        {
            get { return this.Customer.FirstName.ToString().Trim(); }
            set
            {
                _customerNameFirst = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerNameFirst"));
            }
        }
        private string _laneDay;
        public string LaneDay
        {
            // The DayOfWeek enum name of RSVDTStamp, such as "Monday", which is the same text
            // under every culture.
            get { return RSVDTStamp.DayOfWeek.ToString(); }
            set
            {
                _laneDay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LaneDay"));
            }
        }

        private string _UpdateMachineName = string.Empty;

        public bool CanRedeemWebDeposit
        {
            get
            {
                // True only while Redeemed is false; no amount or date is consulted.
                return !this.Redeemed;
            }
        }
        public bool HasAmountPaid
        {
            get
            {
                // Tests only whether a value is stored, so an AmountPaid of 0 still counts as
                // paid.
                return AmountPaid != null;
            }
        }
        public string AmountPaidFormatted
        {
            get
            {
                // A null amount gives the fixed text "$0.00". Otherwise the value uses the current
                // culture's currency pattern, so 25 shows as "$25.00" under en-US but differently
                // under other cultures.
                return (AmountPaid == null) ? "$0.00" : string.Format("{0:C}", AmountPaid); ;
            }
        }

        public string ReservationString
        {
            get
            {
                // Takes the first of the customer's RangeLanes whose LaneNumber equals this
                // reservation's lane. When none matches, the lane name is left out below.
                var rangeLane = this.Customer.RangeLanes.FirstOrDefault(y=>y.LaneNumber == this.LaneNumber);

                // Builds the short date, two spaces, "Lane: ", then the lane name and a space when
                // found, then the formatted amount. A lane named "Bay 3" with 20 paid reads
                // "<date>  Lane: Bay 3 $20.00" under en-US, and with no match reads "<date>  Lane:
                // $20.00".
                return this.RSVDTStamp.ToShortDateString() +  "  Lane: "+ (rangeLane != null ?   rangeLane.LaneName + " " +this.AmountPaidFormatted : this.AmountPaidFormatted);
            }
        }

        /// <summary>
        /// A plain auto-property, so changing it raises no PropertyChanged.
        /// </summary>
        public bool OwesMoney { get; set; }

        private long _RangeLaneReservationID;
        public long RangeLaneReservationID
        {
            get { return _RangeLaneReservationID; }
            set
            {
                _RangeLaneReservationID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeLaneReservationID"));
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

        private int _LaneNumber;
        public int LaneNumber
        {
            get { return _LaneNumber; }
            set
            {
                _LaneNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LaneNumber"));
            }
        }

        private DateTime _RSVDTStamp;
        /// <summary>
        /// The source for LaneDate, ReservationTime, LaneDay and the date in ReservationString.
        /// Setting it announces only "RSVDTStamp".
        /// </summary>
        public DateTime RSVDTStamp
        {
            get { return _RSVDTStamp; }
            set
            {
                _RSVDTStamp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RSVDTStamp"));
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

        /// <summary>
        /// By Entity Framework naming convention this is the key for the ProductPurchase
        /// navigation; null means no purchase is linked.
        /// </summary>
        private long? _ProductPurchaseID;
        public long? ProductPurchaseID
        {
            get { return _ProductPurchaseID; }
            set
            {
                _ProductPurchaseID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchaseID"));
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

        private Guid _DataSyncKey;
        public Guid DataSyncKey
        {
            get { return _DataSyncKey; }
            set
            {
                _DataSyncKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));
            }
        }

        /// <summary>
        /// Null and zero are handled differently downstream: HasAmountPaid is false only for null,
        /// while AmountPaidFormatted shows "$0.00" for both under en-US.
        /// </summary>
        private decimal? _AmountPaid;
        public decimal? AmountPaid
        {
            get { return _AmountPaid; }
            set
            {
                _AmountPaid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AmountPaid"));
            }
        }

        /// <summary>
        /// The only input to CanRedeemWebDeposit.
        /// </summary>
        private bool _Redeemed;
        public bool Redeemed
        {
            get { return _Redeemed; }
            set
            {
                _Redeemed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Redeemed"));
            }
        }

        private int? _EmailSentID;
        public int? EmailSentID
        {
            get { return _EmailSentID; }
            set
            {
                _EmailSentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSentID"));
            }
        }

        private ProductPurchase _ProductPurchase;
        public virtual ProductPurchase ProductPurchase
        {
            get { return _ProductPurchase; }
            set
            {
                _ProductPurchase = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchase"));
            }
        }

        private Customer _Customer;
        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }

        /// <summary>
        /// Created lazily as an empty HashSet on first read, so callers can enumerate it or add to
        /// it without a null check.
        /// </summary>
        private ICollection<WebDepositDetailType> _WebDepositDetailTypes;
        public virtual ICollection<WebDepositDetailType> WebDepositDetailTypes
        {
            get
            {
                if (_WebDepositDetailTypes == null)
                    _WebDepositDetailTypes = new HashSet<WebDepositDetailType>();
                return _WebDepositDetailTypes;
            }
            set
            {
                _WebDepositDetailTypes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WebDepositDetailTypes"));
            }
        }

        private EmailSent _EmailSent;
        public virtual EmailSent EmailSent
        {
            get { return _EmailSent; }
            set
            {
                _EmailSent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSent"));
            }
        }
    }
}
