/*
 * Holds one acquisition source record: company and store IDs, a street address with country, a
 * person's name parts or a vendor name, up to three identity documents with numbers, sources and
 * optional expirations, audit fields, and three collections of related records. Every setter
 * stores its value and then raises PropertyChanged through OnPropertyChanged, even when the value
 * is unchanged. Initialize attaches the class's own handler to that event. From then on, a change
 * to Country trims STATE to two characters when Country is exactly UNITED STATES, and announces
 * that ProvinceRegionIsEditable may have changed. Error gathers per-property messages from the
 * indexer via TypeDescriptor.
 */
using System;
using System.Text;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Implements IDataErrorInfo through Error and the string indexer below, and
    /// INotifyPropertyChanged through its own PropertyChanged event.
    /// </summary>
    public class AcquisitionAddress : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        public AcquisitionAddress()
        { 
        }
        // PropertyChanged Event
        public event PropertyChangedEventHandler PropertyChanged;
   
        // Called when property is changed
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The delegate is copied to a local before the null check, so a handler removed on
            // another thread between the check and the call cannot leave a null delegate to
            // invoke; with no subscribers nothing is raised.
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, e);
            }
        }
        /// <summary>
        /// Each property below follows one pattern: a private backing field and a setter that
        /// assigns and then notifies with the property's name as a string literal. Renaming a
        /// property means editing that literal too, or listeners will be told the old name.
        /// </summary>
        private long _AcquisitionAddressID;
        public long AcquisitionAddressID
        {
            get { return _AcquisitionAddressID; }
            set
            {
                _AcquisitionAddressID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AcquisitionAddressID"));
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
        /// String fields start as string.Empty, so a new instance reads empty text rather than
        /// null; the setters do not guard against null, so an explicit null assignment is stored as
        /// is.
        /// </summary>
        private string _ADDRESS = string.Empty;
        public string ADDRESS
        {
            get { return _ADDRESS; }
            set
            {
                _ADDRESS = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ADDRESS"));
            }
        }
        private string _CITY = string.Empty;
        public string CITY
        {
            get { return _CITY; }
            set
            {
                _CITY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CITY"));
            }
        }
        /// <summary>
        /// STATE is free text of any length. The only length rule is the two-character trim applied
        /// when Country changes, not when STATE itself is set, so assigning TEXAS while Country is
        /// already UNITED STATES keeps all five letters.
        /// </summary>
        private string _STATE = string.Empty;
        public string STATE
        {
            get { return _STATE; }
            set
            {
                _STATE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("STATE"));
            }
        }
        private string _ZIP = string.Empty;
        public string ZIP
        {
            get { return _ZIP; }
            set
            {
                _ZIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ZIP"));
            }
        }
        private string _PHONE = string.Empty;
        public string PHONE
        {
            get { return _PHONE; }
            set
            {
                _PHONE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PHONE"));
            }
        }
        private string _FFL = string.Empty;
        public string FFL
        {
            get { return _FFL; }
            set
            {
                _FFL = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FFL"));
            }
        }
        private string _PrimaryIDNumber = string.Empty;
        public string PrimaryIDNumber
        {
            get { return _PrimaryIDNumber; }
            set
            {
                _PrimaryIDNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDNumber"));
            }
        }
        private string _PrimaryIDSource = string.Empty;
        public string PrimaryIDSource
        {
            get { return _PrimaryIDSource; }
            set
            {
                _PrimaryIDSource = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDSource"));
            }
        }
        private string _SecondaryIDNumber = string.Empty;
        public string SecondaryIDNumber
        {
            get { return _SecondaryIDNumber; }
            set
            {
                _SecondaryIDNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecondaryIDNumber"));
            }
        }
        private string _SecondaryIDSource = string.Empty;
        public string SecondaryIDSource
        {
            get { return _SecondaryIDSource; }
            set
            {
                _SecondaryIDSource = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecondaryIDSource"));
            }
        }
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
        /// <summary>
        /// Not nullable, so an instance never given a value reports DateTime.MinValue rather than
        /// an empty date.
        /// </summary>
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
        /// The three expiration dates are nullable, so null, not a sentinel date, marks an ID with
        /// no expiration stored.
        /// </summary>
        private DateTime? _PrimaryIDExpiration;
        public DateTime? PrimaryIDExpiration
        {
            get { return _PrimaryIDExpiration; }
            set
            {
                _PrimaryIDExpiration = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PrimaryIDExpiration"));
            }
        }
        private DateTime? _SecondaryIDExpiration;
        public DateTime? SecondaryIDExpiration
        {
            get { return _SecondaryIDExpiration; }
            set
            {
                _SecondaryIDExpiration = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecondaryIDExpiration"));
            }
        }
        private string _TertiaryIDNumber = string.Empty;
        public string TertiaryIDNumber
        {
            get { return _TertiaryIDNumber; }
            set
            {
                _TertiaryIDNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TertiaryIDNumber"));
            }
        }
        private string _TertiaryIDSource = string.Empty;
        public string TertiaryIDSource
        {
            get { return _TertiaryIDSource; }
            set
            {
                _TertiaryIDSource = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TertiaryIDSource"));
            }
        }
        private DateTime? _TertiaryIDExpiration;
        public DateTime? TertiaryIDExpiration
        {
            get { return _TertiaryIDExpiration; }
            set
            {
                _TertiaryIDExpiration = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TertiaryIDExpiration"));
            }
        }
        private string _Prefix = string.Empty;
        public string Prefix
        {
            get { return _Prefix; }
            set
            {
                _Prefix = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Prefix"));
            }
        }
        private string _LastName = string.Empty;
        public string LastName
        {
            get { return _LastName; }
            set
            {
                _LastName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastName"));
            }
        }
        private string _FirstName = string.Empty;
        public string FirstName
        {
            get { return _FirstName; }
            set
            {
                _FirstName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirstName"));
            }
        }
        private string _MiddleName = string.Empty;
        public string MiddleName
        {
            get { return _MiddleName; }
            set
            {
                _MiddleName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MiddleName"));
            }
        }
        private string _Suffix = string.Empty;
        public string Suffix
        {
            get { return _Suffix; }
            set
            {
                _Suffix = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Suffix"));
            }
        }
        private string _VendorName = string.Empty;
        public string VendorName
        {
            get { return _VendorName; }
            set
            {
                _VendorName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorName"));
            }
        }
        /// <summary>
        /// Country is compared with the exact, case-sensitive string UNITED STATES in
        /// ProvinceRegionIsEditable and in the Country change handler; a value such as United
        /// States or USA matches neither.
        /// </summary>
        private string _Country = string.Empty;
        public string Country
        {
            get { return _Country; }
            set
            {
                _Country = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Country"));
            }
        }
        private DateTime? _DateOfBirth;
        public DateTime? DateOfBirth
        {
            get { return _DateOfBirth; }
            set
            {
                _DateOfBirth = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DateOfBirth"));
            }
        }
        /// <summary>
        /// The navigation collections are virtual, which lets Entity Framework substitute
        /// lazy-loading proxies, and each getter creates an empty HashSet on first read, so callers
        /// can add to them without a null check.
        /// </summary>
        private ICollection<Consignment> _Consignments;
        public virtual ICollection<Consignment> Consignments
        {
            get
            {
                if (_Consignments == null)
                    _Consignments = new HashSet<Consignment>();
                return _Consignments;
            }
            set
            {
                // Assigning null is allowed; the next read replaces it with a new empty set. Only
                // replacing the whole collection raises a notification; adding or removing items
                // does not.
                _Consignments = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Consignments"));
            }
        }
        private ICollection<GunsmithFirearmInventory> _GunsmithFirearmInventories;
        public virtual ICollection<GunsmithFirearmInventory> GunsmithFirearmInventories
        {
            get
            {
                if (_GunsmithFirearmInventories == null)
                    _GunsmithFirearmInventories = new HashSet<GunsmithFirearmInventory>();
                return _GunsmithFirearmInventories;
            }
            set
            {
                _GunsmithFirearmInventories = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunsmithFirearmInventories"));
            }
        }
        private ICollection<InboundFirearm> _InboundFirearms;
        public virtual ICollection<InboundFirearm> InboundFirearms
        {
            get
            {
                if (_InboundFirearms == null)
                    _InboundFirearms = new HashSet<InboundFirearm>();
                return _InboundFirearms;
            }
            set
            {
                _InboundFirearms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InboundFirearms"));
            }
        }
        /// <summary>
        /// Read-only and computed from Country: false only when Country is exactly UNITED STATES,
        /// true otherwise, including when Country is empty. It has no setter, so its change notice
        /// comes only from the Country handler.
        /// </summary>
        public bool ProvinceRegionIsEditable
        {
            get { return Country != "UNITED STATES"; }
        }        
        /// <summary>
        /// The STATE trimming depends on this subscription; an instance on which Initialize has not
        /// run still raises notifications but never trims STATE or announces
        /// ProvinceRegionIsEditable.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            PropertyChanged += AcquisitionAddress_PropertyChanged;
        }

        /// <summary>
        /// Asks the indexer for a message for every property TypeDescriptor reports on this
        /// instance and joins the non-empty ones with a comma and space; for example, messages A
        /// and B give A, B. With the indexer as written every message is null, so Error is an empty
        /// string.
        /// </summary>
        public string Error
        {
            get
            {
                var retval = new StringBuilder();
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this))
                {
                    string propertyErr = this[property.Name];
                    if (!string.IsNullOrEmpty(propertyErr))
                        retval.Append((retval.Length > 0 ? ", " : "") + propertyErr);
                }
                return retval.ToString();
            }
        }
        /// <summary>
        /// Returns null for every property name, which IDataErrorInfo consumers read as no error
        /// for that property.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                return null;
            }
        }
        
        /// <summary>
        /// Runs on this instance's own change notices and acts only on Country. Setting STATE
        /// inside it raises another notice that re-enters this handler, but that notice names STATE
        /// and is ignored, so there is no loop.
        /// </summary>
        private void AcquisitionAddress_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Country")
            {
                // Keeps the first two characters: Country set to UNITED STATES with STATE TEXAS
                // leaves TE, while TX or an empty STATE is untouched. STATE must not be null here
                // or reading Length throws.
                if (Country == "UNITED STATES" && STATE.Length > 2)
                    STATE = STATE.Substring(0, 2);
                // Raised whichever country was chosen, so listeners re-read STATE even when
                // nothing was trimmed; after a trim the STATE setter has already announced it once
                // as well.
                OnPropertyChanged(new PropertyChangedEventArgs("STATE"));
                // ProvinceRegionIsEditable derives from Country, so its change is announced here
                // after every Country change.
                OnPropertyChanged(new PropertyChangedEventArgs("ProvinceRegionIsEditable"));
            }
        }

    }
}
