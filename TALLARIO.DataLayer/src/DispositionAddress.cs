/*
 * Holds the party a firearm was disposed to, as written into the bound book: a street address with
 * country and phone, an FFL number, a person's name parts and date of birth or a vendor name, up
 * to three identity documents with numbers, sources and optional expirations, whether it was a
 * private transfer, and the audit fields. Outbound firearms, gunsmith firearm records and
 * consignments point to it. Every setter stores its value and raises PropertyChanged with the
 * property's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// No setter links the name parts, VendorName and FFL, so the class accepts any mix of them;
    /// none of them is checked or trimmed on assignment.
    /// </summary>
    public class DispositionAddress : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// The key is a long while CompanyID and StoreID are ints, so copying it into an int needs
        /// a checked conversion once values pass int.MaxValue, 2,147,483,647; for example,
        /// 2,147,483,648 would overflow.
        /// </summary>
        private long _DispositionAddressID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Every string field starts as an empty string, so a new record reads "" rather than null
        /// for each part of the address until it is set; the setters still store null if they are
        /// given it.
        /// </summary>
        private string _ADDRESS = string.Empty;
        private string _CITY = string.Empty;
        private string _STATE = string.Empty;
        private string _ZIP = string.Empty;
        private string _Country = string.Empty;
        private string _PHONE = string.Empty;
        /// <summary>
        /// Held as free text, with no format or length check in this class.
        /// </summary>
        private string _FFL = string.Empty;
        private string _PrimaryIDNumber = string.Empty;
        private string _PrimaryIDSource = string.Empty;
        /// <summary>
        /// Each of the three ID slots pairs a number and a source with a nullable expiration. Null
        /// means no date was recorded, so an ID can have a number but no expiry.
        /// </summary>
        private DateTime? _PrimaryIDExpiration;
        private string _SecondaryIDNumber = string.Empty;
        private string _SecondaryIDSource = string.Empty;
        private DateTime? _SecondaryIDExpiration;
        private string _TertiaryIDNumber = string.Empty;
        private string _TertiaryIDSource = string.Empty;
        private DateTime? _TertiaryIDExpiration;
        private string _Prefix = string.Empty;
        private string _FirstName = string.Empty;
        private string _MiddleName = string.Empty;
        private string _LastName = string.Empty;
        private string _Suffix = string.Empty;
        /// <summary>
        /// Nullable so that a record without a person, such as one that names only a vendor, can
        /// leave it unset.
        /// </summary>
        private DateTime? _DateOfBirth;
        /// <summary>
        /// Set when the firearm went to a business rather than a person; the name parts are then
        /// usually empty.
        /// </summary>
        private string _VendorName = string.Empty;
        /// <summary>
        /// A new instance starts with false until it is assigned.
        /// </summary>
        private bool _PrivateTransfer;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// The three collection fields stay null until their getters first read them; see
        /// Consignments for how a read fills them in.
        /// </summary>
        private ICollection<Consignment> _Consignments;
        private ICollection<GunsmithFirearmInventory> _GunsmithFirearmInventories;
        private ICollection<OutboundFirearm> _OutboundFirearms;

        #endregion

        /// <summary>
        /// Does no work; the collections are created when first read, not here.
        /// </summary>
        public DispositionAddress() { }

        /// <summary>
        /// Handlers get this instance as sender and a new args object on every assignment, even
        /// when the value did not change.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        /// <summary>
        /// Like every setter in the class, it stores the value before it raises the event, so a
        /// handler that reads the property sees the new value.
        /// </summary>
        public long DispositionAddressID
        {
            get { return _DispositionAddressID; }
            set { _DispositionAddressID = value; OnPropertyChanged(new PropertyChangedEventArgs("DispositionAddressID")); }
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
        public string ADDRESS
        {
            get { return _ADDRESS; }
            set { _ADDRESS = value; OnPropertyChanged(new PropertyChangedEventArgs("ADDRESS")); }
        }
        public string CITY
        {
            get { return _CITY; }
            set { _CITY = value; OnPropertyChanged(new PropertyChangedEventArgs("CITY")); }
        }
        public string STATE
        {
            get { return _STATE; }
            set { _STATE = value; OnPropertyChanged(new PropertyChangedEventArgs("STATE")); }
        }
        public string ZIP
        {
            get { return _ZIP; }
            set { _ZIP = value; OnPropertyChanged(new PropertyChangedEventArgs("ZIP")); }
        }
        public string Country
        {
            get { return _Country; }
            set { _Country = value; OnPropertyChanged(new PropertyChangedEventArgs("Country")); }
        }
        public string PHONE
        {
            get { return _PHONE; }
            set { _PHONE = value; OnPropertyChanged(new PropertyChangedEventArgs("PHONE")); }
        }
        public string FFL
        {
            get { return _FFL; }
            set { _FFL = value; OnPropertyChanged(new PropertyChangedEventArgs("FFL")); }
        }
        public string PrimaryIDNumber
        {
            get { return _PrimaryIDNumber; }
            set { _PrimaryIDNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDNumber")); }
        }
        public string PrimaryIDSource
        {
            get { return _PrimaryIDSource; }
            set { _PrimaryIDSource = value; OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDSource")); }
        }
        /// <summary>
        /// Assigning null raises the same event as assigning a date, so a listener that needs to
        /// know whether the expiration was cleared must read the property.
        /// </summary>
        public DateTime? PrimaryIDExpiration
        {
            get { return _PrimaryIDExpiration; }
            set { _PrimaryIDExpiration = value; OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDExpiration")); }
        }
        public string SecondaryIDNumber
        {
            get { return _SecondaryIDNumber; }
            set { _SecondaryIDNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("SecondaryIDNumber")); }
        }
        public string SecondaryIDSource
        {
            get { return _SecondaryIDSource; }
            set { _SecondaryIDSource = value; OnPropertyChanged(new PropertyChangedEventArgs("SecondaryIDSource")); }
        }
        public DateTime? SecondaryIDExpiration
        {
            get { return _SecondaryIDExpiration; }
            set { _SecondaryIDExpiration = value; OnPropertyChanged(new PropertyChangedEventArgs("SecondaryIDExpiration")); }
        }
        public string TertiaryIDNumber
        {
            get { return _TertiaryIDNumber; }
            set { _TertiaryIDNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("TertiaryIDNumber")); }
        }
        public string TertiaryIDSource
        {
            get { return _TertiaryIDSource; }
            set { _TertiaryIDSource = value; OnPropertyChanged(new PropertyChangedEventArgs("TertiaryIDSource")); }
        }
        public DateTime? TertiaryIDExpiration
        {
            get { return _TertiaryIDExpiration; }
            set { _TertiaryIDExpiration = value; OnPropertyChanged(new PropertyChangedEventArgs("TertiaryIDExpiration")); }
        }
        public string Prefix
        {
            get { return _Prefix; }
            set { _Prefix = value; OnPropertyChanged(new PropertyChangedEventArgs("Prefix")); }
        }
        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; OnPropertyChanged(new PropertyChangedEventArgs("FirstName")); }
        }
        public string MiddleName
        {
            get { return _MiddleName; }
            set { _MiddleName = value; OnPropertyChanged(new PropertyChangedEventArgs("MiddleName")); }
        }
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; OnPropertyChanged(new PropertyChangedEventArgs("LastName")); }
        }
        public string Suffix
        {
            get { return _Suffix; }
            set { _Suffix = value; OnPropertyChanged(new PropertyChangedEventArgs("Suffix")); }
        }
        /// <summary>
        /// The date is stored as given, with no check that it lies in the past and no age worked
        /// out in this class.
        /// </summary>
        public DateTime? DateOfBirth
        {
            get { return _DateOfBirth; }
            set { _DateOfBirth = value; OnPropertyChanged(new PropertyChangedEventArgs("DateOfBirth")); }
        }
        /// <summary>
        /// Free text; assigning it does not clear or change FirstName, LastName or the other name
        /// parts.
        /// </summary>
        public string VendorName
        {
            get { return _VendorName; }
            set { _VendorName = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorName")); }
        }
        /// <summary>
        /// Stored as given; the FFL field is not checked against it, so both can be set together.
        /// </summary>
        public bool PrivateTransfer
        {
            get { return _PrivateTransfer; }
            set { _PrivateTransfer = value; OnPropertyChanged(new PropertyChangedEventArgs("PrivateTransfer")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        /// <summary>
        /// A DateTime that has never been set holds DateTime.MinValue, since this class does not
        /// fill it in itself.
        /// </summary>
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
        /// <summary>
        /// Clearing the flag only changes this field and raises the event; the related collections
        /// are left as they are.
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        /// <summary>
        /// When the field is null, the first read creates an empty HashSet, stores it and returns
        /// it without raising PropertyChanged; later reads return that same set.
        /// </summary>
        public virtual ICollection<Consignment> Consignments
        {
            get
            {
                if (_Consignments == null)
                {
                    _Consignments = new HashSet<Consignment>();
                }
                return _Consignments;
            }
            // Accepts null; after that, the next read returns a new empty HashSet rather than
            // null.
            set { _Consignments = value; OnPropertyChanged(new PropertyChangedEventArgs("Consignments")); }
        }
        public virtual ICollection<GunsmithFirearmInventory> GunsmithFirearmInventories
        {
            get
            {
                if (_GunsmithFirearmInventories == null)
                {
                    _GunsmithFirearmInventories = new HashSet<GunsmithFirearmInventory>();
                }
                return _GunsmithFirearmInventories;
            }
            set { _GunsmithFirearmInventories = value; OnPropertyChanged(new PropertyChangedEventArgs("GunsmithFirearmInventories")); }
        }
        /// <summary>
        /// A separate set from the OutboundFirearms collection on DiscountDetail; adding an item to
        /// one does not add it to the other.
        /// </summary>
        public virtual ICollection<OutboundFirearm> OutboundFirearms
        {
            get
            {
                if (_OutboundFirearms == null)
                {
                    _OutboundFirearms = new HashSet<OutboundFirearm>();
                }
                return _OutboundFirearms;
            }
            // Replacing the collection raises the event only for this property; nothing here sets
            // any navigation on the items inside it.
            set { _OutboundFirearms = value; OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearms")); }
        }

        #endregion
    }
}
