/*
 * Holds one postal address as a bindable record: its type, two street lines, city, state, zip,
 * county and country, whether it is the preferred address of its owner, the audit fields and the
 * key used by data sync. Customers, vendors, employees, contacts, companies and stores reach it
 * through their X-Address link rows. Setters store the field and raise PropertyChanged.
 * CityStateZip and OneLineAddress are worked out on each read from the stored parts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;
using System.Linq;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// CompanyID and StoreID scope the row to one company and store. The six link collections are
    /// virtual, so Entity Framework can override them for lazy loading and change tracking.
    /// </summary>
    public class Address : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        private int _AddressID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// The string fields start as empty strings, so a new address reads as blank. A setter can
        /// still store null. CityStateZip and OneLineAddress treat null as empty.
        /// </summary>
        private string _AddressType = string.Empty;
        private string _Address1 = string.Empty;
        private string _Address2 = string.Empty;
        private string _AddressCity = string.Empty;
        private string _AddressState = string.Empty;
        private string _AddressZip = string.Empty;
        private string _AddressCounty = string.Empty;
        private string _AddressCountry = string.Empty;
        /// <summary>
        /// Owners pick their PreferredAddress as the first linked address that is both preferred
        /// and active.
        /// </summary>
        private bool _AddressPreferred;
        /// <summary>
        /// The audit fields hold the ID of the user, the time and the machine name of the last
        /// update. This class only stores what it is given and does not fill them itself.
        /// </summary>
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Active starts as false, so a new Address is inactive until a caller sets it.
        /// </summary>
        private bool _Active;
        /// <summary>
        /// Identifies the address across stores in data sync messages, where AddressID, being local
        /// to one database, cannot.
        /// </summary>
        private Guid _DataSyncKey;
        /// <summary>
        /// These are the link rows to each kind of owner. One address can be reached from several
        /// owners at once through them.
        /// </summary>
        private ICollection<CompanyStoreXAddress> _CompanyStoreXAddresses;
        private ICollection<CompanyXAddress> _CompanyXAddresses;
        private ICollection<ContactXAddress> _ContactXAddresses;
        private ICollection<CustomerXAddress> _CustomerXAddresses;
        private ICollection<EmployeeXAddress> _EmployeeXAddresses;
        private ICollection<VendorXAddress> _VendorXAddresses;

        #endregion

        /// <summary>
        /// The constructor assigns no IDs and no DataSyncKey. The link collections are created on
        /// first read instead.
        /// </summary>
        public Address() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The null check keeps setters from throwing when nothing is listening, for example
            // while a fresh instance is being filled in.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public int AddressID
        {
            get { return _AddressID; }
            // Every setter raises PropertyChanged even when the value is unchanged, so a bound
            // view refreshes on each assignment. The event carries only that property's name,
            // never CityStateZip or OneLineAddress.
            set { _AddressID = value; OnPropertyChanged(new PropertyChangedEventArgs("AddressID")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        public string AddressType
        {
            get { return _AddressType; }
            set { _AddressType = value; OnPropertyChanged(new PropertyChangedEventArgs("AddressType")); }
        }
        public string Address1
        {
            get { return _Address1; }
            set { _Address1 = value; OnPropertyChanged(new PropertyChangedEventArgs("Address1")); }
        }
        public string Address2
        {
            get { return _Address2; }
            set { _Address2 = value; OnPropertyChanged(new PropertyChangedEventArgs("Address2")); }
        }
        public string AddressCity
        {
            get { return _AddressCity; }
            set { _AddressCity = value; OnPropertyChanged(new PropertyChangedEventArgs("AddressCity")); }
        }
        public string AddressState
        {
            get { return _AddressState; }
            set { _AddressState = value; OnPropertyChanged(new PropertyChangedEventArgs("AddressState")); }
        }
        public string AddressZip
        {
            get { return _AddressZip; }
            set { _AddressZip = value; OnPropertyChanged(new PropertyChangedEventArgs("AddressZip")); }
        }
        public string AddressCounty
        {
            get { return _AddressCounty; }
            set { _AddressCounty = value; OnPropertyChanged(new PropertyChangedEventArgs("AddressCounty")); }
        }
        public string AddressCountry
        {
            get { return _AddressCountry; }
            set { _AddressCountry = value; OnPropertyChanged(new PropertyChangedEventArgs("AddressCountry")); }
        }
        public bool AddressPreferred
        {
            get { return _AddressPreferred; }
            set { _AddressPreferred = value; OnPropertyChanged(new PropertyChangedEventArgs("AddressPreferred")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        public Guid DataSyncKey
        {
            get { return _DataSyncKey; }
            set { _DataSyncKey = value; OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey")); }
        }
        public virtual ICollection<CompanyStoreXAddress> CompanyStoreXAddresses
        {
            get
            {
                // The set is created on first read, so code can add link rows to a new address
                // without a null check. Adding to or removing from the set raises no
                // PropertyChanged. Only assigning a whole collection through the setter does.
                if (_CompanyStoreXAddresses == null)
                {
                    // A HashSet ignores an Add of a link row it already holds, as judged by that
                    // link class's equality.
                    _CompanyStoreXAddresses = new HashSet<CompanyStoreXAddress>();
                }
                return _CompanyStoreXAddresses;
            }
            set { _CompanyStoreXAddresses = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyStoreXAddresses")); }
        }
        public virtual ICollection<CompanyXAddress> CompanyXAddresses
        {
            get
            {
                // Same lazy creation as CompanyStoreXAddresses. The same holds for the other link
                // collections below.
                if (_CompanyXAddresses == null)
                {
                    _CompanyXAddresses = new HashSet<CompanyXAddress>();
                }
                return _CompanyXAddresses;
            }
            set { _CompanyXAddresses = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyXAddresses")); }
        }
        public virtual ICollection<ContactXAddress> ContactXAddresses
        {
            get
            {
                if (_ContactXAddresses == null)
                {
                    _ContactXAddresses = new HashSet<ContactXAddress>();
                }
                return _ContactXAddresses;
            }
            set { _ContactXAddresses = value; OnPropertyChanged(new PropertyChangedEventArgs("ContactXAddresses")); }
        }
        public virtual ICollection<CustomerXAddress> CustomerXAddresses
        {
            get
            {
                if (_CustomerXAddresses == null)
                {
                    _CustomerXAddresses = new HashSet<CustomerXAddress>();
                }
                return _CustomerXAddresses;
            }
            set { _CustomerXAddresses = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerXAddresses")); }
        }
        public virtual ICollection<EmployeeXAddress> EmployeeXAddresses
        {
            get
            {
                if (_EmployeeXAddresses == null)
                {
                    _EmployeeXAddresses = new HashSet<EmployeeXAddress>();
                }
                return _EmployeeXAddresses;
            }
            set { _EmployeeXAddresses = value; OnPropertyChanged(new PropertyChangedEventArgs("EmployeeXAddresses")); }
        }
        public virtual ICollection<VendorXAddress> VendorXAddresses
        {
            get
            {
                if (_VendorXAddresses == null)
                {
                    _VendorXAddresses = new HashSet<VendorXAddress>();
                }
                return _VendorXAddresses;
            }
            // Assigning null is accepted. The next read then replaces it with a new empty set, so
            // the old links are no longer reachable through this property.
            set { _VendorXAddresses = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorXAddresses")); }
        }

        #endregion

        /// <summary>
        /// City, state and zip as printed on a label, e.g. "Austin, TX 78701". Empty parts are
        /// left out together with their separator, so a missing state gives "Austin 78701".
        /// </summary>
        public string CityStateZip
        {
            get
            {
                // Null is read as empty and whitespace is trimmed, so " Austin " becomes "Austin".
                var city = (AddressCity ?? string.Empty).Trim();
                // State and zip are trimmed, empty ones are dropped, and the rest are joined by
                // one space. "TX" and "78701" give "TX 78701". A blank state with "78701" gives
                // just "78701".
                var stateZip = string.Join(" ", new[] { AddressState, AddressZip }
                    .Select(part => (part ?? string.Empty).Trim())
                    .Where(part => part.Length > 0));

                // Without a city the comma is left out as well. City "  ", state "TX" and zip
                // "78701" give "TX 78701". All three blank give "".
                if (city.Length == 0)
                    return stateZip;

                // The comma appears only when both sides have text. "Austin" with state "TX" and a
                // blank zip gives "Austin, TX".
                return stateZip.Length == 0 ? city : city + ", " + stateZip;
            }
        }

        /// <summary>
        /// The whole address on one line: the street lines and CityStateZip joined with ", ",
        /// skipping empty parts, e.g. "1 Main St, Suite 2, Austin, TX 78701".
        /// </summary>
        public string OneLineAddress
        {
            get
            {
                // Reads CityStateZip, so its trimming rules apply. Address1 "1 Main St", Address2
                // "  ", city "Austin", state "TX" and zip "" give "1 Main St, Austin, TX". A comma
                // inside a street line stays as written. With every part blank the result is "".
                return string.Join(", ", new[] { Address1, Address2, CityStateZip }
                    .Select(part => (part ?? string.Empty).Trim())
                    .Where(part => part.Length > 0));
            }
        }
    }
}
