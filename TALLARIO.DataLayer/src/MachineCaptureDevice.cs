/*
 * Records which capture device belongs to a named machine, as a pair of machine and device names
 * with an active flag and update audit fields. Each setter writes its field and then raises
 * PropertyChanged through OnPropertyChanged with the property's name. The name strings start empty
 * rather than null. Nothing here checks that the names are non-blank or that a machine has only
 * one device.
 */
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// There are no navigation properties; the machine and the device are linked only by the two
    /// name strings.
    /// </summary>
    public class MachineCaptureDevice:DataLayerBase
    {
        #region Fields

        private int _MachineCaptureDeviceID;
        private string _MachineName = string.Empty;
        private string _DeviceName = string.Empty;
        private int _UpdateUserID;
        /// <summary>
        /// Non-nullable, so it stays DateTime.MinValue until a caller sets it; nothing here stamps
        /// it on write.
        /// </summary>
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private Boolean _Active;

        #endregion

        #region Constructor
        public MachineCaptureDevice()
        {

        }
        #endregion

        #region Property Changed Event
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check means a write with no listeners stores its value without raising
        /// anything.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        #endregion

        #region Properties

        public Int32 MachineCaptureDeviceID
        {
            get
            {
                return _MachineCaptureDeviceID;
            }
            set
            {
                _MachineCaptureDeviceID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MachineCaptureDeviceID"));
            }
        }

        public string MachineName
        {
            get
            {
                return _MachineName;
            }
            set
            {
                // Stored as given, with no trimming or case change, so two names that differ only
                // in case or spacing remain different values here.
                _MachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MachineName"));
            }
        }

        public string DeviceName
        {
            get
            {
                return _DeviceName;
            }
            set
            {
                _DeviceName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DeviceName"));
            }
        }

        public Int32 UpdateUserID
        {
            get
            {
                return _UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        public DateTime UpdateDateTime
        {
            get
            {
                return _UpdateDateTime;
            }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        public string UpdateMachineName
        {
            get
            {
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        /// <summary>
        /// Defaults to false, so a newly constructed assignment is inactive until Active is set.
        /// </summary>
        public Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        #endregion
    }
}
