/*
 * Keeps the gun-show details attached to one firearm transaction: the show's name and location, a
 * separate mailing address, and audit fields. Each setter stores its value and then raises
 * PropertyChanged with the property's name through the private helper, even when the value has not
 * changed. The row points to its parent transaction through CompanyID, StoreID and
 * TransactionNumber. It also holds a FirearmTransaction reference that is set separately and never
 * derived from those three IDs. The parent lists these rows in its FirearmTransactionGunShows
 * collection, but neither side updates the other when a link is set.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Only FirearmTransactionGunShowID is marked as the key. The company, store and
    /// transaction-number properties are the columns that lead to the parent row.
    /// </summary>
    public class FirearmTransactionGunShow : DataLayerBase, IStandardFields, ICompanyStore
    {
        public FirearmTransactionGunShow()
        {
        }

        /// <summary>
        /// This class declares the event itself, and only OnPropertyChanged raises it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Nothing happens when no handler is subscribed. Without the null check, invoking the
        /// empty event would throw.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }

        private long _FirearmTransactionGunShowID;

        /// <summary>
        /// PK
        /// </summary>
        public long FirearmTransactionGunShowID
        {
            get
            {
                return _FirearmTransactionGunShowID;
            }
            set
            {
                // Like every setter in this class, it raises the event on every assignment, with
                // no comparison against the old value.
                _FirearmTransactionGunShowID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmTransactionGunShowID"));
            }
        }

        private int _CompanyID;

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

        private int _StoreID;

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

        private long _TransactionNumber;

        /// <summary>
        /// It must equal the parent's TransactionNumber, together with matching CompanyID and
        /// StoreID, for the link named on the FirearmTransaction reference to hold. No setter here
        /// copies these values from the parent.
        /// </summary>
        public long TransactionNumber
        {
            get
            {
                return _TransactionNumber;
            }
            set
            {
                _TransactionNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionNumber"));
            }
        }

        private String _GunShowName = String.Empty;

        /// <summary>
        /// Variable char(1000)
        /// </summary>
        public String GunShowName
        {
            // Strings in this class start as "" so a new instance never reads null. Their setters
            // still accept null, and nothing here enforces the lengths given in the comments.
            get
            {
                return _GunShowName;
            }
            set
            {
                _GunShowName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunShowName"));
            }
        }

        private String _GunShowCity = String.Empty;

        /// <summary>
        /// Variable char(50)
        /// </summary>
        public String GunShowCity
        {
            get
            {
                return _GunShowCity;
            }
            set
            {
                _GunShowCity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunShowCity"));
            }
        }

        private String _GunShowState = String.Empty;

        /// <summary>
        /// Variable char(10)
        /// </summary>
        public String GunShowState
        {
            get
            {
                return _GunShowState;
            }
            set
            {
                _GunShowState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunShowState"));
            }
        }

        private String _GunShowZip = String.Empty;

        /// <summary>
        /// Variable char(20)
        /// </summary>
        public String GunShowZip
        {
            get
            {
                return _GunShowZip;
            }
            set
            {
                _GunShowZip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunShowZip"));
            }
        }

        private String _GunShowMailAddress = String.Empty;

        /// <summary>
        /// Variable char(1000)
        /// </summary>
        public String GunShowMailAddress
        {
            // The four GunShowMail properties are kept apart from GunShowCity, GunShowState and
            // GunShowZip, so the show's location and its mailing address can differ.
            get
            {
                return _GunShowMailAddress;
            }
            set
            {
                _GunShowMailAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunShowMailAddress"));
            }
        }

        private String _GunShowMailCity = String.Empty;

        /// <summary>
        /// Variable char(50)
        /// </summary>
        public String GunShowMailCity
        {
            get
            {
                return _GunShowMailCity;
            }
            set
            {
                _GunShowMailCity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunShowMailCity"));
            }
        }

        private String _GunShowMailState = String.Empty;

        /// <summary>
        /// Variable char(10)
        /// </summary>
        public String GunShowMailState
        {
            get
            {
                return _GunShowMailState;
            }
            set
            {
                _GunShowMailState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunShowMailState"));
            }
        }

        private String _GunShowMailZip = String.Empty;

        /// <summary>
        /// Variable char(20)
        /// </summary>
        public String GunShowMailZip
        {
            get
            {
                return _GunShowMailZip;
            }
            set
            {
                _GunShowMailZip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunShowMailZip"));
            }
        }

        private int _UpdateUserID;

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

        private DateTime _UpdateDateTime;

        /// <summary>
        /// smalldatetime(16)
        /// </summary>
        public DateTime UpdateDateTime
        {
            // If the column is smalldatetime as noted, it stores whole minutes and has a narrower
            // range than DateTime. The default(DateTime) left by the constructor falls outside
            // that range, so this must be set before the row is saved.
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

        private String _UpdateMachineName = String.Empty;

        /// <summary>
        /// Variable char(20)
        /// </summary>
        public String UpdateMachineName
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

        private bool _Active;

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

        private FirearmTransaction _FirearmTransaction;
        /// <summary>
        /// Parent FirearmTransaction pointed to by [FirearmTransactionGunShow].([CompanyID], [StoreID], [TransactionNumber]) -> [FirearmTransaction].([CompanyID], [StoreID], [TransactionNumber])
        /// </summary>
        public virtual FirearmTransaction FirearmTransaction
        {
            // Setting this reference does not change TransactionNumber, CompanyID or StoreID. It
            // also does not add this row to the parent's FirearmTransactionGunShows collection.
            get
            {
                return _FirearmTransaction;
            }
            set
            {
                _FirearmTransaction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmTransaction"));
            }
        }
    }
}
