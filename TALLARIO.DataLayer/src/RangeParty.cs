/*
 * Records one party's visit to the range as four timestamps (CheckInTime, StartTime, StopTime and
 * CheckOutTime), together with lane, transaction, lane product, session count and the party
 * members in RangePartyDetails. The calculated properties derive whole minutes between pairs of
 * those timestamps on every read: waiting from check-in to start, range use from start to stop,
 * delay from stop to check-out, the total from check-in to check-out, and elapsed time from
 * check-in to now. Each returns 0 while a nullable timestamp it needs is unset. None of them is
 * re-announced when the timestamps it reads change.
 */
namespace TALLARIO.DataLayer
{
    using TALLARIO.DataLayer.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public class RangeParty : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region implement INotifyPropertyChanged

        /// <summary>
        /// Setters raise it under their own name. A bound view sees new calculated minutes only
        /// when it reads them again.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        
        #endregion

        private string _RangeType = string.Empty;
        private string _UpdateMachineName = string.Empty;

        #region CustomCalculatedProperties

        private int _elapsedMinutes;
        public int ElapsedMinutes
        {
            get
            {
                // Measured against the local clock on every read, so the value keeps growing and
                // does not stop at CheckOutTime. A check-in at 10:00 read at 11:25 gives 1 hour 25
                // minutes.
                var tss = System.DateTime.Now - this.CheckInTime;
                // Whole minutes only, with seconds dropped, so 1 hour 25 minutes 50 seconds gives
                // 85.
                return (int)tss.TotalMinutes;
            }
            set
            {
                _elapsedMinutes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ElapsedMinutes"));
            }
        }

        private DateTime _laneDate;
        public DateTime LaneDate
        {
            // Calendar date of CheckInTime at midnight.
            get { return CheckInTime.Date; }
            set
            {
                _laneDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LaneDate"));
            }
        }

        private string _laneHour;
        public string LaneHour
        {
            // The whole hour of CheckInTime padded to five characters: 9 becomes "9:00" and then
            // "09:00", and 14 gives "14:00". Check-in minutes are ignored, so 9:45 also gives
            // "09:00".
            get { return (CheckInTime.Hour.ToString() + ":00").PadLeft(5, '0'); }
            set
            {
                _laneHour = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LaneHour"));
            }
        }
        private string _laneDay;
        public string LaneDay
        {
            // The enum name of CheckInTime's weekday, such as "Saturday".
            get { return CheckInTime.DayOfWeek.ToString(); }
            set
            {
                _laneDay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LaneDay"));
            }
        }

        private int _waitMinutes;
        public int WaitMinutes
        {
            get
            {
                // Zero until StartTime is set, so a party still waiting reads 0 rather than a
                // running count.
                if (this.StartTime == null)
                    return 0;
                else
                {
                    // Minutes from check-in to start, so check-in at 10:00 and start at 10:20 give
                    // 20. A StartTime earlier than CheckInTime gives a negative result, since the
                    // TimeSpan parts keep the sign.
                    var tss = StartTime.Value - this.CheckInTime;
                    return (int)tss.TotalMinutes;
                }
            }
            set
            {
                _waitMinutes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WaitMinutes"));
            }
        }

        private int _facilityMinutes;
        public int FacilityMinutes
        {
            get
            {
                // Zero until the party checks out.
                if (this.CheckOutTime == null)
                    return 0;
                else
                {
                    // Total visit length: check-in at 10:00 and check-out at 11:30 give 90. With
                    // the timestamps in order this equals WaitMinutes plus RangeMinutes plus
                    // DelayMinutes, here 20 + 60 + 10.
                    var tss = CheckOutTime.Value - CheckInTime;
                    return (int)tss.TotalMinutes;
                }
            }
            set
            {
                _facilityMinutes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FacilityMinutes"));
            }
        }

        private int _rangeMinutes;
        public int RangeMinutes
        {
            get
            {
                // Needs both StartTime and StopTime; if either is missing the result is 0.
                if (this.StopTime == null || StartTime == null)
                    return 0;
                else
                {
                    // Start at 10:20 and stop at 11:20 give 60.
                    var tss = StopTime.Value - StartTime.Value;
                    return (int)tss.TotalMinutes;
                }
            }
            set
            {
                _rangeMinutes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeMinutes"));
            }
        }

        private int _delayMinutes;
        public int DelayMinutes
        {
            get
            {
                // Needs both StopTime and CheckOutTime. With stop at 11:20 and check-out at 11:30
                // the result is 10.
                if (this.StopTime == null || CheckOutTime == null)
                    return 0;
                else
                {
                    var tss = CheckOutTime.Value - StopTime.Value;
                    return (int)tss.TotalMinutes;
                }
            }
            set
            {
                _delayMinutes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DelayMinutes"));
            }
        }

        private int _clientCount;
        public int ClientCount
        {
            get
            {
                // Counts the entries in RangePartyDetails. A new party gives 0, because the
                // collection is created empty on first read.
                return this.RangePartyDetails.Count();
            }
            set
            {
                _clientCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClientCount"));
            }
        }
        #endregion

        private long _RangePartyID;
        public long RangePartyID
        {
            get { return _RangePartyID; }
            set
            {
                _RangePartyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangePartyID"));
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

        /// <summary>
        /// Not nullable: it is the fixed start point for ElapsedMinutes, LaneDate, LaneHour,
        /// LaneDay, WaitMinutes and FacilityMinutes.
        /// </summary>
        private DateTime _CheckInTime;
        public DateTime CheckInTime
        {
            get { return _CheckInTime; }
            set
            {
                _CheckInTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CheckInTime"));
            }
        }

        /// <summary>
        /// The three nullable times stay null until those stages are recorded, and each calculated
        /// property checks for null before reading Value.
        /// </summary>
        private DateTime? _CheckOutTime;
        public DateTime? CheckOutTime
        {
            get { return _CheckOutTime; }
            set
            {
                _CheckOutTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CheckOutTime"));
            }
        }

        private DateTime? _StartTime;
        public DateTime? StartTime
        {
            get { return _StartTime; }
            set
            {
                _StartTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StartTime"));
            }
        }

        private DateTime? _StopTime;
        public DateTime? StopTime
        {
            get { return _StopTime; }
            set
            {
                _StopTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StopTime"));
            }
        }

        public string RangeType
        {
            get { return _RangeType; }
            set
            {
                _RangeType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeType"));
            }
        }

        private long _TransactionID;
        public long TransactionID
        {
            get { return _TransactionID; }
            set
            {
                _TransactionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionID"));
            }
        }

        /// <summary>
        /// Nullable, so a party can be recorded without a lane.
        /// </summary>
        private int? _LaneNumber;
        public int? LaneNumber
        {
            get { return _LaneNumber; }
            set
            {
                _LaneNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LaneNumber"));
            }
        }

        private int _SessionCount;
        public int SessionCount
        {
            get { return _SessionCount; }
            set
            {
                _SessionCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionCount"));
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

        private int? _LaneProductID;
        public int? LaneProductID
        {
            get { return _LaneProductID; }
            set
            {
                _LaneProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LaneProductID"));
            }
        }

        private ICollection<RangePartyDetail> _RangePartyDetails;
        /// <summary>
        /// Created lazily as an empty HashSet on first read, so ClientCount and callers never see
        /// null.
        /// </summary>
        public virtual ICollection<RangePartyDetail> RangePartyDetails
        {
            get
            {
                if (_RangePartyDetails == null)
                    _RangePartyDetails = new HashSet<RangePartyDetail>();
                return _RangePartyDetails;
            }
            set
            {
                _RangePartyDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangePartyDetails"));
            }
        }

        private Transaction _Transaction;
        public virtual Transaction Transaction
        {
            get { return _Transaction; }
            set
            {
                _Transaction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Transaction"));
            }
        }

        private LaneProduct _LaneProduct;
        public virtual LaneProduct LaneProduct
        {
            get { return _LaneProduct; }
            set
            {
                _LaneProduct = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LaneProduct"));
            }
        }
    }
}
