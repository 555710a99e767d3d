/// <summary>
/// Stores key value pairs for quick lookup.
/// </summary>
namespace TALLARIO.DataLayer
{
    using TALLARIO.DataLayer.Interfaces;
    using System;
    using System.ComponentModel;
    
    /// <summary>
    /// Holds one named string setting for a company and store, with a description, an IsGlobal flag
    /// and the standard audit and active fields. Every setter raises PropertyChanged with its own
    /// property name.
    /// </summary>
    public class KeyValueLookup : DataLayerBase, IStandardFields, ICompanyStore
    {
        private int _KeyValueLookupID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// The text fields start as empty strings, so reads return null only if a caller assigns
        /// null explicitly.
        /// </summary>
        private string _KeyName = string.Empty;
        /// <summary>
        /// The value is kept as text; any conversion to a number or flag is left to the code that
        /// reads it.
        /// </summary>
        private string _Value = string.Empty;
        private string _Description = string.Empty;
        /// <summary>
        /// A plain stored flag; nothing in this class reads it or changes other fields because of
        /// it.
        /// </summary>
        private bool _IsGlobal;
        private string _UpdateMachineName = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private bool _Active;


        /// <summary>
        /// Declared here and raised on every setter call, whether or not the value actually
        /// changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public KeyValueLookup()
        {
        }

        /// <summary>
        /// Copies nothing and checks only for at least one subscriber before raising, so events
        /// fire on the calling thread.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public int KeyValueLookupID
        {
            get
            {
                return _KeyValueLookupID;
            }

            set
            {
                _KeyValueLookupID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("KeyValueLookupID"));
            }
        }

        public int CompanyID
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

        public int StoreID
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

        public string KeyName
        {
            get
            {
                return _KeyName;
            }

            set
            {
                _KeyName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("KeyName"));
            }
        }

        public string Value
        {
            get
            {
                return _Value;
            }

            set
            {
                _Value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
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

        public bool IsGlobal
        {
            get
            {
                return _IsGlobal;
            }

            set
            {
                _IsGlobal = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsGlobal"));
            }
        }

        /// <summary>
        /// The audit fields are plain stored values; this class does not set them itself when other
        /// properties change.
        /// </summary>
        public int UpdateUserID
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

        public bool Active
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
    }
}
