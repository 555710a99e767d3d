/*
 * Holds one logging setting scoped to a company and store. It has a log key, a Severity and a
 * separate AzureSeverity, a MaxDays count, a description, an active flag and the standard update
 * audit fields. Every setter stores the value and then raises PropertyChanged through
 * OnPropertyChanged with that property's name, so a bound editor refreshes after each write. The
 * class only stores what it is given: no setter checks ranges, compares the old and new values, or
 * fills in the audit fields, so whoever saves the object must set those.
 */
using System;
using System.ComponentModel;

using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Entity Representing PMSLogSetting
    /// </summary>
    public class LogSetting : DataLayerBase, IStandardFields, ICompanyStore
    {
        #region Fields
        private int _LogSettingsID;
        /// <summary>
        /// These are plain ints with no range checks; any value, including 0 or a negative, is
        /// stored as given.
        /// </summary>
        private int _LogKey;
        private int _Severity;
        private int _MaxDays;
        private int _CompanyID;
        private int _StoreID;
        private int _UpdateUserID;
        /// <summary>
        /// Non-nullable, so a new instance holds DateTime.MinValue until a caller sets it.
        /// </summary>
        private DateTime _UpdateDateTime;
        /// <summary>
        /// Starts as an empty string rather than null, so reading it on a fresh instance never
        /// yields null; the setter still accepts null.
        /// </summary>
        private string _UpdateMachineName = System.String.Empty;
        /// <summary>
        /// Defaults to false, so a newly constructed setting is inactive until Active is set.
        /// </summary>
        private bool _Active;
        /// <summary>
        /// Like _UpdateMachineName, this starts empty rather than null.
        /// </summary>
        private string _Description = string.Empty;
        private int _AzureSeverity;
        #endregion

        #region Constructor
        public LogSetting()
        {

        }
        #endregion

        #region Property Changed Event
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Checks for subscribers before invoking, so a write made before any handler is attached
        /// raises nothing and does not throw.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        #endregion

        #region Properties
        public Int32 LogSettingsID
        {
            get
            {
                return _LogSettingsID;
            }
            set
            {
                _LogSettingsID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LogSettingsID"));
            }
        }

        public Int32 LogKey
        {
            get
            {
                return _LogKey;
            }
            set
            {
                _LogKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LogKey"));
            }
        }

        public Int32 Severity
        {
            get
            {
                return _Severity;
            }
            set
            {
                _Severity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Severity"));
            }
        }

        public Int32 MaxDays
        {
            get
            {
                return _MaxDays;
            }
            set
            {
                _MaxDays = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxDays"));
            }
        }

        public Int32 CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        public Int32 StoreID
        {
            get
            {
                return _StoreID;
            }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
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

        public System.String UpdateMachineName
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

        public Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                _Active = value;
                // Raised after the field is written, so a handler that reads Active sees the new
                // value.
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));   
            }
        }
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Description"));
            }
        }
        public int AzureSeverity
        {
            get
            {
                return _AzureSeverity;
            }
            set
            {
                // AzureSeverity is held apart from Severity; changing one never changes or
                // announces the other.
                _AzureSeverity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AzureSeverity"));
            }
        }
        #endregion
    }
} 
