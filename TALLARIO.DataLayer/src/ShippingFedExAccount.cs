/*
 * Holds one FedEx shipping account's settings for a company and store: account and meter numbers,
 * key and password strings, a nullable default flag and the IsBratetec flag. Each setter writes
 * its backing field and then raises PropertyChanged with the property name as a string literal.
 * The only behavior beyond plain storage is that notification helper. String fields start empty,
 * so an unconfigured instance returns blank strings rather than null.
 */
using System;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// The key property is named ShippingAccountFedExID, which differs from the class name's word
    /// order, so code that looks it up by name must use that spelling.
    /// </summary>
    public class ShippingFedExAccount : DataLayerBase,
        IStandardFields,
        ICompanyStore
    {
        /// <summary>
        /// Raised after each setter stores its value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invokes the event only when a handler is attached, because invoking a null delegate
        /// would throw.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }


        /// <summary>
        /// Account and credential strings start empty rather than null until a value is assigned.
        /// </summary>
        private string _Key = String.Empty;
        private string _Password = String.Empty;
        private string _AccountNumber = String.Empty;
        private string _MeterNumber = String.Empty;
        private string _UpdateMachineName = String.Empty;

        private int _ShippingAccountFedExID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// IsBratetec is a plain bool with no behavior attached in this class.
        /// </summary>
        private bool _IsBratetec;
        /// <summary>
        /// A nullable bool has three states: true, false and null. Code that reads it has to decide
        /// how to treat null.
        /// </summary>
        private Nullable<bool> _DefaultAccount;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private bool _Active;


        public int ShippingAccountFedExID
        {
            get
            {
                return _ShippingAccountFedExID;
            }
            // Every setter below stores the value and then notifies with a literal property name,
            // even when the value is unchanged.
            set
            {
                _ShippingAccountFedExID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShippingAccountFedExID"));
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


        public bool IsBratetec
        {
            get
            {
                return _IsBratetec;
            }
            set
            {
                _IsBratetec = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsBratetec"));
            }
        }


        /// <summary>
        /// Assigning null raises PropertyChanged the same way as assigning true or false.
        /// </summary>
        public Nullable<bool> DefaultAccount
        {
            get
            {
                return _DefaultAccount;
            }
            set
            {
                _DefaultAccount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultAccount"));
            }
        }


        /// <summary>
        /// The event args carry only the name "Key", not the value. Handlers read the value from
        /// the sender.
        /// </summary>
        public string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                _Key = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Key"));
            }
        }


        /// <summary>
        /// The value is stored and returned exactly as assigned. This class does not transform it.
        /// </summary>
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                _Password = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Password"));
            }
        }


        public string AccountNumber
        {
            get
            {
                return _AccountNumber;
            }
            set
            {
                _AccountNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountNumber"));
            }
        }


        public string MeterNumber
        {
            get
            {
                return _MeterNumber;
            }
            set
            {
                _MeterNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MeterNumber"));
            }
        }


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


        /// <summary>
        /// Plain flag with the same store-then-notify setter as the other properties.
        /// </summary>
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
