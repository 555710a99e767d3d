/*
 * Tracks one software version's download and upgrade state in memory: its id, Version text and
 * VersionPath, a byte DownloadStatus, start and end times of the download, a ProgressPercentage,
 * whether the version was skipped, whether an upgrade is required or done and when, and the
 * creation time. Every setter stores the value and raises PropertyChanged with the property's
 * name, so a bound view can follow progress as a caller updates these fields. No setter checks
 * state transitions or ordering between the timestamps.
 */
using System;

namespace TALLARIO.DataLayer
{
	/// <summary>
	/// Object representation of the SoftwareVersion table.
	/// </summary>
	public class SoftwareVersion : DataLayerBase
	{
	    /// <summary>
	    /// Default constructor for the SoftwareVersion table.
	    /// </summary>
		public SoftwareVersion()
		{
		}

		#region Change Notification

        /// <summary>
        /// Event that is fired when a property in this class is changed
        /// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Event that is fired when a property in this class is changed
        /// </summary>
		private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Handlers run on the thread that sets the property, and only when at least one is
			// attached.
			if (PropertyChanged != null) PropertyChanged.Invoke(this, e);
		}

		#endregion

		#region Property Accessors

		#region SoftwareVersionID

        /// <summary>
        /// Property representing the SoftwareVersionID column of the SoftwareVersion table.
        /// </summary>
		private int _SoftwareVersionID;
        /// <summary>
        /// Property representing the SoftwareVersionID column of the SoftwareVersion table.
        /// </summary>
		public int SoftwareVersionID
		{
			get
			{
				// Reads 0 until assigned; nothing here generates it.
				return _SoftwareVersionID;
			}
			set
			{
				_SoftwareVersionID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SoftwareVersionID"));
				
			}
		}

		#endregion

		#region Version

        /// <summary>
        /// Property representing the Version column of the SoftwareVersion table.
        /// </summary>
        private string _Version = string.Empty;
        /// <summary>
        /// Property representing the Version column of the SoftwareVersion table.
        /// </summary>
        public string Version
        {
            get
            {
                // Stored as text exactly as assigned, with string.Empty as the starting value.
                return _Version;
            }
            set
            {
                _Version = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Version"));
                
            }
        }

		#endregion

		#region DownloadStatus

        /// <summary>
        /// Property representing the DownloadStatus column of the SoftwareVersion table.
        /// </summary>
		private byte _DownloadStatus;
        /// <summary>
        /// Property representing the DownloadStatus column of the SoftwareVersion table.
        /// </summary>
		public byte DownloadStatus
		{
			// A byte, so only 0 to 255 fit; converting a larger int with an unchecked cast wraps,
			// so 256 becomes 0.
			get
			{
				return _DownloadStatus;
			}
			set
			{
				_DownloadStatus = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DownloadStatus"));
				
			}
		}

		#endregion

		#region VersionPath

        /// <summary>
        /// Property representing the VersionPath column of the SoftwareVersion table.
        /// </summary>
        private string _VersionPath = string.Empty;
        /// <summary>
        /// Property representing the VersionPath column of the SoftwareVersion table.
        /// </summary>
        public string VersionPath
        {
            get
            {
                // Any string is accepted and returned unchanged; nothing here checks that the path
                // exists.
                return _VersionPath;
            }
            set
            {
                _VersionPath = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VersionPath"));
                
            }
        }

		#endregion

		#region IsVersionSkipped

        /// <summary>
        /// Property representing the IsVersionSkipped column of the SoftwareVersion table.
        /// </summary>
		private bool _IsVersionSkipped;
        /// <summary>
        /// Property representing the IsVersionSkipped column of the SoftwareVersion table.
        /// </summary>
		public bool IsVersionSkipped
		{
			get
			{
				// Defaults to false and is independent of MustUpgrade and IsUpgradePerformed.
				return _IsVersionSkipped;
			}
			set
			{
				_IsVersionSkipped = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsVersionSkipped"));
				
			}
		}

		#endregion

		#region DownloadStartedAt

        /// <summary>
        /// Property representing the DownloadStartedAt column of the SoftwareVersion table.
        /// </summary>
		private DateTime? _DownloadStartedAt;
        /// <summary>
        /// Property representing the DownloadStartedAt column of the SoftwareVersion table.
        /// </summary>
		public DateTime? DownloadStartedAt
		{
			// Nullable, so null means no start time has been recorded.
			get
			{
				return _DownloadStartedAt;
			}
			set
			{
				_DownloadStartedAt = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DownloadStartedAt"));
				
			}
		}

		#endregion

		#region DownloadEndedAt

        /// <summary>
        /// Property representing the DownloadEndedAt column of the SoftwareVersion table.
        /// </summary>
		private DateTime? _DownloadEndedAt;
        /// <summary>
        /// Property representing the DownloadEndedAt column of the SoftwareVersion table.
        /// </summary>
		public DateTime? DownloadEndedAt
		{
			get
			{
				// Nothing compares it with DownloadStartedAt, so an end time earlier than the
				// start, or with no start, is stored as given.
				return _DownloadEndedAt;
			}
			set
			{
				_DownloadEndedAt = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DownloadEndedAt"));
				
			}
		}

		#endregion

		#region MustUpgrade

        /// <summary>
        /// Property representing the MustUpgrade column of the SoftwareVersion table.
        /// </summary>
		private bool? _MustUpgrade;
        /// <summary>
        /// Property representing the MustUpgrade column of the SoftwareVersion table.
        /// </summary>
		public bool? MustUpgrade
		{
			get
			{
				// A bool? with three states, null, true and false, so callers must treat null
				// separately rather than assume false.
				return _MustUpgrade;
			}
			set
			{
				_MustUpgrade = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MustUpgrade"));
				
			}
		}

		#endregion

		#region IsUpgradePerformed

        /// <summary>
        /// Property representing the IsUpgradePerformed column of the SoftwareVersion table.
        /// </summary>
		private bool _IsUpgradePerformed;
        /// <summary>
        /// Property representing the IsUpgradePerformed column of the SoftwareVersion table.
        /// </summary>
		public bool IsUpgradePerformed
		{
			get
			{
				// Non-nullable and independent of UpgradedOn; true can coexist with a null
				// UpgradedOn.
				return _IsUpgradePerformed;
			}
			set
			{
				_IsUpgradePerformed = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsUpgradePerformed"));
				
			}
		}

		#endregion

		#region UpgradedOn

        /// <summary>
        /// Property representing the UpgradedOn column of the SoftwareVersion table.
        /// </summary>
		private DateTime? _UpgradedOn;
        /// <summary>
        /// Property representing the UpgradedOn column of the SoftwareVersion table.
        /// </summary>
		public DateTime? UpgradedOn
		{
			get
			{
				// Null until a time is assigned; nothing sets it when IsUpgradePerformed changes.
				return _UpgradedOn;
			}
			set
			{
				_UpgradedOn = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpgradedOn"));
				
			}
		}

		#endregion

		#region ProgressPercentage

        /// <summary>
        /// Property representing the ProgressPercentage column of the SoftwareVersion table.
        /// </summary>
		private int? _ProgressPercentage;
        /// <summary>
        /// Property representing the ProgressPercentage column of the SoftwareVersion table.
        /// </summary>
		public int? ProgressPercentage
		{
			// An int? with no clamping; null, -1 or 150 are all stored as given.
			get
			{
				return _ProgressPercentage;
			}
			set
			{
				_ProgressPercentage = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProgressPercentage"));
				
			}
		}

		#endregion

		#region DateCreated

        /// <summary>
        /// Property representing the DateCreated column of the SoftwareVersion table.
        /// </summary>
		private DateTime _DateCreated;
        /// <summary>
        /// Property representing the DateCreated column of the SoftwareVersion table.
        /// </summary>
		public DateTime DateCreated
		{
			get
			{
				// A non-nullable DateTime that reads DateTime.MinValue until assigned; no creation
				// time is taken automatically.
				return _DateCreated;
			}
			set
			{
				_DateCreated = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DateCreated"));
				
			}
		}

		#endregion

		#endregion

	}
}
