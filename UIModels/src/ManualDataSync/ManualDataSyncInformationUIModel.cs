/*
 * Bindable row model for one manual data sync: each setter stores its value and raises a change
 * notification, and the Display attributes decide which properties become generated grid columns
 * and with what header and format. Start and completion each keep one stored DateTime? that
 * appears as two columns, a date and a time of day. Status is held twice, as an enum hidden from
 * the grid and as display text shown under the Status header.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisConstantLibrary;

namespace UIModels.ManualDataSync
{
    /// <summary>
    /// Status row for one manual data sync; the Enable and Show flags drive the row's buttons and
    /// are hidden from generated columns.
    /// </summary>
    public class ManualDataSyncInformationUIModel : BaseUIModel<Int64>
    {
        private DateTime? _dateStarted;
        private DateTime? _dateCompleted;
        private AxisConstantLibrary.Enums.ManualDataSyncStatus _syncStatus;
        private string _syncStatusDisplayName;
        private bool _enableSync;
        private bool _enableDownload;
        private bool _showDownload;
        private bool _enableSelectiveSync;
        private bool _showSelectiveSync;
        private string _errorMessage;

        /// <summary>
        /// DataType, Description and DisplayOrder are plain auto-properties with no change
        /// notification, so a bound grid only shows the values they held when it read them.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int DataType { get; set; }

        public string Description { get; set; }

        [Display(AutoGenerateField = false)]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// MM/dd/yyyy gives a two-digit month and day and a four-digit year and drops the time of
        /// day, which the Time Started column shows with the culture's short time pattern.
        /// </summary>
        [Display(Name="Date Started"), DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? DateStarted
        {
            get { return _dateStarted; }
            // Like every setter in this class, this notifies without comparing with the old value,
            // so assigning the same value again still raises a change.
            set
            {
                _dateStarted = value;
                OnPropertyChanged("DateStarted");
                OnPropertyChanged("TimeStarted");
            }
        }

        /// <summary>
        /// Same stored value as DateStarted, shown only as time. It has no setter; DateStarted's
        /// setter raises change for it as well, so a bound Time column refreshes.
        /// </summary>
        [Display(Name="Time Started"), DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime? TimeStarted
        {
            // Reading the same field means a null DateStarted also leaves this null.
            get { return _dateStarted; }
        }

        [Display(Name="Date Completed"), DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? DateCompleted
        {
            get { return _dateCompleted; }
            set
            {
                _dateCompleted = value;
                OnPropertyChanged("DateCompleted");
                OnPropertyChanged("TimeCompleted");
            }
        }

        /// <summary>
        /// Same stored value as DateCompleted, refreshed by DateCompleted's setter like TimeStarted.
        /// </summary>
        [Display(Name="Time Completed"), DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime? TimeCompleted
        {
            get { return _dateCompleted; }
        }

        /// <summary>
        /// Hidden from generated columns; the grid shows SyncStatusDisplayName under the Status
        /// header instead, so a new status reaches the grid only through that text.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public AxisConstantLibrary.Enums.ManualDataSyncStatus SyncStatus
        {
            get { return _syncStatus; }
            set
            {
                _syncStatus = value;
                OnPropertyChanged("SyncStatus");
            }
        }

        /// <summary>
        /// Display text is set separately, so it must be kept in step with SyncStatus by whoever
        /// sets that.
        /// </summary>
        [Display(Name="Status")]
        public string SyncStatusDisplayName
        {
            get { return _syncStatusDisplayName; }
            set
            {
                _syncStatusDisplayName = value;
                OnPropertyChanged("SyncStatusDisplayName");
            }
        }

        /// <summary>
        /// The Enable and Show flags are independent: the model sets none of them from another flag
        /// or from SyncStatus, so callers must set each one.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool EnableSync
        {
            get { return _enableSync; }
            set
            {
                _enableSync = value;
                OnPropertyChanged("EnableSync");
            }
        }

        [Display(AutoGenerateField = false)]
        public bool EnableDownload
        {
            get { return _enableDownload; }
            set
            {
                _enableDownload = value;
                OnPropertyChanged("EnableDownload");
            }
        }

        [Display(AutoGenerateField = false)]
        public bool ShowDownload
        {
            get { return _showDownload; }
            set
            {
                _showDownload = value;
                OnPropertyChanged("ShowDownload");
            }
        }

        [Display(AutoGenerateField = false)]
        public bool EnableSelectiveSync
        {
            get { return _enableSelectiveSync; }
            set
            {
                _enableSelectiveSync = value;
                OnPropertyChanged("EnableSelectiveSync");
            }
        }

        [Display(AutoGenerateField = false)]
        public bool ShowSelectiveSync
        {
            get { return _showSelectiveSync; }
            set
            {
                _showSelectiveSync = value;
                OnPropertyChanged("ShowSelectiveSync");
            }
        }

        /// <summary>
        /// Unlike the hidden flags, this becomes a generated column headed Error Message.
        /// </summary>
        [Display(Name="Error Message")]
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set
            {
                _errorMessage = value;
                OnPropertyChanged("ErrorMessage");
            }
        }
    }
}
