/*
 * Describes the kinds of data that take part in multi-store synchronisation and records each sync
 * run. MultiStoreDataSync is one kind of data, identified by a byte DataType, with a description,
 * display order, active flag and an optional per-message record count. It owns a collection of
 * MultiStoreDataSyncTracking rows. Each tracking row points back through MultiStoreDataSyncID and
 * its navigation property and stores one run's start and completion times, a status byte, an error
 * message and a download count. Both classes raise PropertyChanged from every setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class MultiStoreDataSync : DataLayerBase
    {
        #region Model
        private int _MultiStoreDataSyncID;
        /// <summary>
        /// DataType and DisplayOrder are bytes, so each ranges from 0 to 255. This class gives no
        /// meaning to particular DataType values.
        /// </summary>
        private byte _DataType;
        private string _Description=string.Empty;
        private bool _Active;
        private byte _DisplayOrder;
        /// <summary>
        /// Null means no override is set. The class itself does not decide which count applies in
        /// that case.
        /// </summary>
        private int? _RecordsPerMessageOverride;

        /// <summary>
        /// Left null by the constructor and created lazily by the getter of
        /// MultiStoreDataSyncTrackings.
        /// </summary>
        private ICollection<MultiStoreDataSyncTracking> _MultiStoreDataSyncTrackings;
        public MultiStoreDataSync()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        
        public int MultiStoreDataSyncID
        {
        get { return _MultiStoreDataSyncID; }
        set
        {
            _MultiStoreDataSyncID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("MultiStoreDataSyncID"));
        }
    }    
         
        public byte DataType
        {
        get { return _DataType; }
        set
        {
            _DataType = value;
            OnPropertyChanged(new PropertyChangedEventArgs("DataType"));
        }
    }    
         
        public string Description
        {
        get { return _Description; }
        set
        {
            _Description = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Description"));
        }
    }    
         
        public bool Active
        {
        get { return _Active; }
        set
        {
            _Active = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Active"));
        }
    }    
         
        public byte DisplayOrder
        {
        get { return _DisplayOrder; }
        set
        {
            _DisplayOrder = value;
            OnPropertyChanged(new PropertyChangedEventArgs("DisplayOrder"));
        }
    }    
         
        public int? RecordsPerMessageOverride
        {
        get { return _RecordsPerMessageOverride; }
        set
        {
            _RecordsPerMessageOverride = value;
            OnPropertyChanged(new PropertyChangedEventArgs("RecordsPerMessageOverride"));
        }
    }    
         
		
        /// <summary>This is an Entity Framework navigation property.</summary>
        public virtual ICollection<MultiStoreDataSyncTracking> MultiStoreDataSyncTrackings
    {
        get {
            // On first read, an empty HashSet is created so callers can Add without a null check.
            // This creation raises no PropertyChanged; only the setter notifies. A HashSet keeps a
            // single copy when the same tracking instance is added twice.
            if (_MultiStoreDataSyncTrackings == null)
            {
                _MultiStoreDataSyncTrackings = new HashSet<MultiStoreDataSyncTracking>();
            }
            return _MultiStoreDataSyncTrackings;
        }
        set
        {
            // Assigning replaces the whole collection, including one the getter created earlier. A
            // null stored here is replaced by a new empty set on the next read.
            _MultiStoreDataSyncTrackings = value;
            OnPropertyChanged(new PropertyChangedEventArgs("MultiStoreDataSyncTrackings"));
        }
    }

        #endregion
 
    }

    /// <summary>
    /// One run of a synchronisation for one MultiStoreDataSync. Its key is a Guid, so a caller can
    /// create it with Guid.NewGuid before saving; until then a new instance holds Guid.Empty.
    /// </summary>
    public class MultiStoreDataSyncTracking : DataLayerBase
    {
        #region Model
        private Guid _MultiStoreDataSyncTrackingID;
        /// <summary>
        /// Foreign key to the parent MultiStoreDataSync. Setting it does not load the
        /// MultiStoreDataSync navigation property, and setting that property does not update this
        /// value.
        /// </summary>
        private int _MultiStoreDataSyncID;
        /// <summary>
        /// Both dates are nullable, so a run not yet started or not yet finished keeps null here.
        /// Nothing in the class checks that DateCompleted comes after DateStarted.
        /// </summary>
        private DateTime? _DateStarted;
        private DateTime? _DateCompleted;
        /// <summary>
        /// A nullable status byte with no values defined in this class, so null and each number
        /// mean whatever the sync code that writes them decides.
        /// </summary>
        private byte? _SyncStatus;
        private string _ErrorMessage=string.Empty;
        /// <summary>
        /// Starts at zero and is only ever replaced by callers through the setter; the class never
        /// adds to it.
        /// </summary>
        private int _TotalDownloaded;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName=string.Empty;
        private bool _Active;

        private MultiStoreDataSync _MultiStoreDataSync;

        public MultiStoreDataSyncTracking()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Called by every tracking setter after the store. It fires only when a handler is
        /// attached and does not compare old and new values.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        
        public Guid MultiStoreDataSyncTrackingID
        {
        get { return _MultiStoreDataSyncTrackingID; }
        set
        {
            _MultiStoreDataSyncTrackingID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("MultiStoreDataSyncTrackingID"));
        }
    }    
         
        public int MultiStoreDataSyncID
        {
        get { return _MultiStoreDataSyncID; }
        set
        {
            _MultiStoreDataSyncID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("MultiStoreDataSyncID"));
        }
    }    
         
        public DateTime? DateStarted
        {
        get { return _DateStarted; }
        set
        {
            _DateStarted = value;
            OnPropertyChanged(new PropertyChangedEventArgs("DateStarted"));
        }
    }    
         
        public DateTime? DateCompleted
        {
        get { return _DateCompleted; }
        set
        {
            _DateCompleted = value;
            OnPropertyChanged(new PropertyChangedEventArgs("DateCompleted"));
        }
    }    
         
        public byte? SyncStatus
        {
        get { return _SyncStatus; }
        set
        {
            _SyncStatus = value;
            OnPropertyChanged(new PropertyChangedEventArgs("SyncStatus"));
        }
    }    
         
        public string ErrorMessage
        {
        get { return _ErrorMessage; }
        set
        {
            _ErrorMessage = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ErrorMessage"));
        }
    }    
         
        public int TotalDownloaded
        {
        get { return _TotalDownloaded; }
        set
        {
            _TotalDownloaded = value;
            OnPropertyChanged(new PropertyChangedEventArgs("TotalDownloaded"));
        }
    }    
         
        public int UpdateUserID
        {
        get { return _UpdateUserID; }
        set
        {
            _UpdateUserID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
        }
    }    
         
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
         
        public bool Active
        {
        get { return _Active; }
        set
        {
            _Active = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Active"));
        }
    }    
         
        /// <summary>This is an Entity Framework navigation property.</summary>
        public virtual MultiStoreDataSync MultiStoreDataSync
    {
        get { return _MultiStoreDataSync; }
        set
        {
            _MultiStoreDataSync = value;
            OnPropertyChanged(new PropertyChangedEventArgs("MultiStoreDataSync"));
        }
    }

        #endregion
 
    }
}
