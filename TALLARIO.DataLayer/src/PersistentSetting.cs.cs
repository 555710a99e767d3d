/*
 * Stores one saved-settings entry for a company and store: a PersistenceKey, a Description and the
 * settings themselves as a single string in SerializedSettings, plus audit fields. Each setter
 * raises PropertyChanged on every assignment. The class only holds the text; it does no
 * serializing, parsing or key checking itself.
 */
using System;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{    
    public class PersistentSetting : DataLayerBase, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Leaves strings empty, numbers at 0 and Active false.
        /// </summary>
        public PersistentSetting()
        {
            
        }
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when a handler is attached. Assigning an equal value still
        /// notifies.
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
        private Int32 _PersistentSettingsID;
        public Int32 PersistentSettingsID
        {
            get { return _PersistentSettingsID; }
            set
            {
                _PersistentSettingsID = value;
            OnPropertyChanged(new PropertyChangedEventArgs("PersistentSettingsID"));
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
        private string _PersistenceKey = string.Empty;
        /// <summary>
        /// Starts empty; nothing here checks for a blank key or a key already in use.
        /// </summary>
        public string PersistenceKey
        {
            get { return _PersistenceKey; }
            set
            {
                _PersistenceKey = value;
            OnPropertyChanged(new PropertyChangedEventArgs("PersistenceKey"));
            }
        }
        private string _Description = string.Empty;
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Description"));
            }
        }
        private string _SerializedSettings = string.Empty;
        /// <summary>
        /// Holds settings that are already turned into text, so whoever reads it must know the
        /// format used to write it. It starts empty, so an unsaved entry has no settings to read.
        /// </summary>
        public string SerializedSettings
        {
            get { return _SerializedSettings; }
            set
            {
                _SerializedSettings = value;
            OnPropertyChanged(new PropertyChangedEventArgs("SerializedSettings"));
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
        private DateTime _UpdateDateTime;
        /// <summary>
        /// Starts at DateTime.MinValue until it is set.
        /// </summary>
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
        private bool _Active;
        /// <summary>
        /// Starts false, so a new entry is inactive until Active is set.
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        #endregion Mapped Properties
    }
}
