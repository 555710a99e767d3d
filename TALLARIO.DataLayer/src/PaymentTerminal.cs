/*
 * Holds one payment terminal's settings as a change-reporting entity. These cover the network
 * endpoint and timing, the serial-line parameters, the service addresses and credentials, and the
 * company, store, audit and active fields shared with the other entities. Every property follows
 * one pattern: the setter writes its private field, then raises PropertyChanged with the
 * property's own name. No setter validates its value, compares it with the old one or touches
 * another property, so properties can be assigned in any order. String fields start as empty
 * strings, and int, bool and DateTime fields start at their type defaults.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.ComponentModel;
    
    using AxisBaseEntityModel;
    using TALLARIO.DataLayer.Interfaces;
    using TALLARIO.DataLayer;

    
    /// <summary>
    /// Inherits from DataLayerBase and takes the audit, standard-field and company-store contracts.
    /// The class adds no logic beyond storing values and announcing each assignment.
    /// </summary>
    public class PaymentTerminal : DataLayerBase, IAuditable, TALLARIO.DataLayer.Interfaces.IStandardFields, ICompanyStore
    {

        public PaymentTerminal()
        {

        }

        #region INotifyPropertyChanged

        /// <summary>
        /// Raised after every property assignment, even one that stores the value already held,
        /// because no setter compares the old and new values.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached. With no subscribers the
        /// event field is null, and invoking it would throw NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, e);
            }
        }

        #endregion

        private int _PaymentTerminalID;
        /// <summary>
        /// Key of the terminal record; like every int field here it is 0 until assigned.
        /// </summary>
        public int PaymentTerminalID
        {
            get { return _PaymentTerminalID; }
            set
            {
                _PaymentTerminalID = value;
                // The notification comes after the field is written, so a handler that reads the
                // property sees the new value; every setter below keeps this order.
                OnPropertyChanged(new PropertyChangedEventArgs("PaymentTerminalID"));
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
        /// Starts as string.Empty rather than null, so string methods can be called on a new
        /// terminal's value. Assigning null is still accepted and stored as is.
        /// </summary>
        private string _ProviderName = string.Empty;
        public string ProviderName
        {
            get { return _ProviderName; }
            set
            {
                _ProviderName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProviderName"));
            }
        }

        private string _IPAddress = string.Empty;
        public string IPAddress
        {
            get { return _IPAddress; }
            set
            {
                _IPAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IPAddress"));
            }
        }

        /// <summary>
        /// Stored as given, with no range check; 0 until assigned.
        /// </summary>
        private int _Port;
        public int Port
        {
            get { return _Port; }
            set
            {
                _Port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// A plain flag stored for callers; nothing in this class reads it or ties it to
        /// SSLCertificate.
        /// </summary>
        private bool _SSL;
        public bool SSL
        {
            get { return _SSL; }
            set
            {
                _SSL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SSL"));
            }
        }

        private string _SSLCertificate = string.Empty;
        public string SSLCertificate
        {
            get { return _SSLCertificate; }
            set
            {
                _SSLCertificate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SSLCertificate"));
            }
        }

        /// <summary>
        /// An int with no unit fixed in this class and no check for zero or negative values.
        /// </summary>
        private int _Timeout;
        public int Timeout
        {
            get { return _Timeout; }
            set
            {
                _Timeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Timeout"));
            }
        }

        /// <summary>
        /// CommPort, Baud, Parity and Databits form the serial-line group. Parity is free text and
        /// the others are unchecked ints or strings, so any combination can be stored.
        /// </summary>
        private string _CommPort = string.Empty;
        public string CommPort
        {
            get { return _CommPort; }
            set
            {
                _CommPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CommPort"));
            }
        }

        private int _Baud;
        public int Baud
        {
            get { return _Baud; }
            set
            {
                _Baud = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Baud"));
            }
        }


        private string _Parity = string.Empty;
        public string Parity
        {
            get { return _Parity; }
            set
            {
                _Parity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Parity"));
            }
        }

        private int _Databits;
        public int Databits
        {
            get { return _Databits; }
            set
            {
                _Databits = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Databits"));
            }
        }

        /// <summary>
        /// Kept as an int with no range applied here.
        /// </summary>
        private int _LoggingLevel;
        public int LoggingLevel
        {
            get { return _LoggingLevel; }
            set
            {
                _LoggingLevel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LoggingLevel"));
            }
        }

        /// <summary>
        /// TransactionURL, AlternateURL, RecurringSetupURL and AlternateRecurringURL are stored as
        /// raw strings; none is parsed or checked as a URI when set.
        /// </summary>
        private string _TransactionURL = string.Empty;
        public string TransactionURL
        {
            get { return _TransactionURL; }
            set
            {
                _TransactionURL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionURL"));
            }
        }

        private string _AlternateURL = string.Empty;
        public string AlternateURL
        {
            get { return _AlternateURL; }
            set
            {
                _AlternateURL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AlternateURL"));
            }
        }

        private string _RecurringSetupURL = string.Empty;
        public string RecurringSetupURL
        {
            get { return _RecurringSetupURL; }
            set
            {
                _RecurringSetupURL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RecurringSetupURL"));
            }
        }

        private string _AlternateRecurringURL = string.Empty;
        public string AlternateRecurringURL
        {
            get { return _AlternateRecurringURL; }
            set
            {
                _AlternateRecurringURL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AlternateRecurringURL"));
            }
        }

        /// <summary>
        /// ClientID, UserID, UserPassword and MerchantKey follow the same store-then-notify
        /// pattern. The event carries only the property name, never the value.
        /// </summary>
        private string _ClientID = string.Empty;
        public string ClientID
        {
            get { return _ClientID; }
            set
            {
                _ClientID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClientID"));
            }
        }

        private string _UserID = string.Empty;
        public string UserID
        {
            get { return _UserID; }
            set
            {
                _UserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UserID"));
            }
        }

        private string _UserPassword = string.Empty;
        public string UserPassword
        {
            get { return _UserPassword; }
            set
            {
                _UserPassword = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UserPassword"));
            }
        }

        private string _MerchantKey = string.Empty;
        public string MerchantKey
        {
            get { return _MerchantKey; }
            set
            {
                _MerchantKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MerchantKey"));
            }
        }

        /// <summary>
        /// Held as a single string; this class does no splitting or parsing of it.
        /// </summary>
        private string _AcceptableAVSCodes = string.Empty;
        public string AcceptableAVSCodes
        {
            get { return _AcceptableAVSCodes; }
            set
            {
                _AcceptableAVSCodes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AcceptableAVSCodes"));
            }
        }

        /// <summary>
        /// UpdateUserID, UpdateDateTime and UpdateMachineName are the audit fields. This class
        /// never fills them itself, and UpdateDateTime stays DateTime.MinValue until assigned.
        /// </summary>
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

        /// <summary>
        /// Defaults to false, so a newly constructed terminal is inactive until Active is set.
        /// </summary>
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

        /// <summary>
        /// Unlike Port, TerminalType and SecondaryPort are nullable, so they can hold no value at
        /// all; null is their starting state.
        /// </summary>
        private int? _TerminalType;
        public int? TerminalType
        {
            get { return _TerminalType; }
            set
            {
                _TerminalType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TerminalType"));
            }
        }

        /// <summary>
        /// Separate from Port and unchecked; assigning null here still raises the notification.
        /// </summary>
        private int? _SecondaryPort;
        public int? SecondaryPort
        {
            get { return _SecondaryPort; }
            set
            {
                _SecondaryPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecondaryPort"));
            }
        }
       
    }
        }
