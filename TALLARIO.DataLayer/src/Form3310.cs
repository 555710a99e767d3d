/*
 * Holds one Form3310 row as plain fields behind properties, for Entity Framework to map and for
 * bound views to watch. Each setter stores the value first and then raises PropertyChanged with
 * the property's name, so listeners read the new value when notified. The Customer navigation
 * property and the CustomerID key live in separate fields, and neither setter updates the other.
 * No validation or equality check is made, so every assignment notifies, even one that repeats the
 * current value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace TALLARIO.DataLayer
{
    public class Form3310 : DataLayerBase, Interfaces.IStandardFields, Interfaces.ICompanyStore  
    {
        private int _Form3310ID;
        private int _CompanyID;
        private int _StoreID;
        private int _CustomerID;
        private short _FormNumber;
        private DateTime _GenDate;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private bool _Active;
        private Customer _Customer;
        /// <summary>
        /// Starts as an empty string, so a new record reads non-null until set; the setter still
        /// accepts null.
        /// </summary>
        private string _UpdateMachineName = string.Empty;

        /// <summary>
        /// A parameterless constructor lets Entity Framework create instances when materializing
        /// rows; every field keeps its default, e.g. GenDate is DateTime.MinValue until assigned.
        /// </summary>
        public Form3310()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; otherwise passes this record as the sender.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public int Form3310ID
        {
            get { return _Form3310ID; }
            set
            {
                _Form3310ID = value;
                // The string must match the property name; renaming a property without changing
                // its string leaves listeners watching a name that never fires.
                OnPropertyChanged(new PropertyChangedEventArgs("Form3310ID"));
            }
        }

        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        public int CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
        }

        /// <summary>
        /// A short, so form numbers range from -32768 to 32767.
        /// </summary>
        public short FormNumber
        {
            get { return _FormNumber; }
            set
            {
                _FormNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FormNumber"));
            }
        }

        public DateTime GenDate
        {
            get { return _GenDate; }
            set
            {
                _GenDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GenDate"));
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

        /// <summary>
        /// Virtual so Entity Framework can override it in a generated proxy, e.g. for lazy loading
        /// of the customer.
        /// </summary>
        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }
    }
}
