/*
 * Holds one phone number as a bindable record. It shows the number formatted, checks number and
 * type, and keeps at most one preferred phone in a list. Setters store the field and raise
 * PropertyChanged. The indexer checks PhoneNumber and PhoneType by name, Error joins its messages
 * over all properties, and IsValid is true when that text is empty. SetPreferredInCollection
 * should run after a phone joins a list, so that its preferred flag clears the flag on the others.
 * The five link collections create an empty HashSet the first time they are read.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using Interfaces;

    public class Phone : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        private int _PhoneID;
        private int _CompanyID;
        private int _StoreID;
        private bool _PhonePreferred;
        private bool _Voice;
        private bool _TextMsg;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private bool _Active;
        private Guid _DataSyncKey;
        private ICollection<CompanyStoreXPhone> _CompanyStoreXPhones;
        private ICollection<ContactXPhone> _ContactXPhones;
        private ICollection<CustomerXPhone> _CustomerXPhones;
        private ICollection<EmployeeXPhone> _EmployeeXPhones;
        private ICollection<VendorXPhone> _VendorXPhones;
        private string _PhoneType = string.Empty;
        private string _PhoneNumber = string.Empty;
        private string _UpdateMachineName = string.Empty;

        /// <summary>
        /// Read-only and worked out on each read from PhoneNumber, with no field of its own. It has
        /// no setter, so it raises no change event when PhoneNumber changes.
        /// </summary>
        public string FormattedPhoneNumber
        {
            get
            {
                // Only a value of exactly ten characters, all digits, is formatted. Any other
                // value, such as one with dashes, is returned unchanged.
                if (this.PhoneNumber.Length == 10 && this.PhoneNumber.All(Char.IsDigit))
                {
                    // Turns the digits into a long so the custom "0" format can place them,
                    // keeping any leading zero. Example: "1234567890" becomes "(123) 456-7890".
                    return
                        Convert.ToInt64(this.PhoneNumber)
                        .ToString("(000) 000-0000");
                }
                else
                {
                    return this.PhoneNumber;
                }
            }
        }

        /// <summary>
        /// Calls the indexer for each property that TypeDescriptor reports and joins the non-empty
        /// messages with ", ". Only PhoneNumber and PhoneType can add text.
        /// </summary>
        public string Error
        {
            get
            {
                var error = new StringBuilder();
                var props = TypeDescriptor.GetProperties(this);
                foreach (PropertyDescriptor prop in props)
                {
                    var val = this[prop.Name];
                    if (!String.IsNullOrEmpty(val))
                    {
                        error.Append((error.Length != 0 ? ", " : "") + val);
                    }
                }

                return error.ToString();
            }
        }

        public string this[string propertyName]
        {
            get
            {
                // The two rules are exclusive by name, and each returns at most one message.
                if (propertyName == "PhoneNumber")
                {
                    if (string.IsNullOrWhiteSpace(this.PhoneNumber))
                    {
                        // Null, empty or whitespace-only input gets this message. The digit check
                        // below is then skipped.
                        return "Phone Number must be specified";
                    }
                    else if (this.PhoneNumber.Length != 10 || this.PhoneNumber.Any(c => !Char.IsDigit(c)))
                    {
                        // Requires exactly ten characters, all digits. For example, "123-456-7890"
                        // and "123456789" fail. A value that passes is the same shape that
                        // FormattedPhoneNumber formats.
                        return "Phone Number must be 10 digits";
                    }
                }
                else if (propertyName == "PhoneType")
                {
                    // The IsNullOrWhiteSpace test alone already covers the empty case. Either way,
                    // a type of only spaces counts as missing.
                    if (string.IsNullOrEmpty(this.PhoneType) || string.IsNullOrWhiteSpace(this.PhoneType))
                    {
                        return "Phone Type must be specified";
                    }
                }
                // Every other property name has no rule and returns null.
                return null;
            }
        }

        /// <summary>
        /// Recomputes Error on each read. It is true only when both the number and the type pass.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return string.IsNullOrEmpty(Error);
            }
        }

        /// <summary>
        /// To be executed whenever an object is added to a Phone collection to ensure the chosen phone is marked as preferred and 
        /// another phone cannot be marked as preferred
        /// </summary>
        /// <param name="collection">The Phone collection (no matter the containing entity type)</param>
        public void SetPreferredInCollection(IEnumerable<Phone> collection)
        {
            // Does nothing when this phone is not preferred. A list can therefore end up with no
            // preferred phone, but never with this one forced into place.
            if (this.PhonePreferred)
            {
                foreach (var item in collection)
                {
                    // Skips this phone itself by reference, so it stays preferred while the others
                    // are cleared.
                    if (item != this)
                    {
                        // Only phones currently flagged are written. This means PropertyChanged is
                        // raised just for items whose flag actually changes from true to false.
                        if (item.PhonePreferred)
                        {
                            item.PhonePreferred = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MemberwiseClone copies every field as it is. The copy shares the same link-collection
        /// objects as the original. It also carries the original's PropertyChanged handlers,
        /// because the event's delegate field is copied too.
        /// </summary>
        public Phone ShallowCopy()
        {
            return this.MemberwiseClone() as Phone;
        }

        public Phone()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when no handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Like every setter below, this one raises PropertyChanged even when the value does not
        /// change.
        /// </summary>
        public int PhoneID
        {
            get { return _PhoneID; }
            set
            {
                _PhoneID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PhoneID"));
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

        public string PhoneType
        {
            get { return _PhoneType; }
            set
            {
                _PhoneType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PhoneType"));
            }
        }

        public string PhoneNumber
        {
            get { return _PhoneNumber; }
            set
            {
                _PhoneNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PhoneNumber"));
            }
        }

        public bool PhonePreferred
        {
            get { return _PhonePreferred; }
            set
            {
                _PhonePreferred = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PhonePreferred"));
            }
        }

        public bool Voice
        {
            get { return _Voice; }
            set
            {
                _Voice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Voice"));
            }
        }

        public bool TextMsg
        {
            get { return _TextMsg; }
            set
            {
                _TextMsg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TextMsg"));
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

        public Guid DataSyncKey
        {
            get { return _DataSyncKey; }
            set
            {
                _DataSyncKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));
            }
        }

        /// <summary>
        /// The getter never returns null. On the first read it stores a new empty HashSet and
        /// raises no change event. The other four link collections follow the same pattern.
        /// </summary>
        public virtual ICollection<CompanyStoreXPhone> CompanyStoreXPhones
        {
            get
            {
                if (_CompanyStoreXPhones == null)
                {
                    _CompanyStoreXPhones = new HashSet<CompanyStoreXPhone>();
                }
                return _CompanyStoreXPhones;
            }
            // The setter accepts null. The next read then replaces it with a new empty set.
            set
            {
                _CompanyStoreXPhones = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStoreXPhones"));
            }
        }

        public virtual ICollection<ContactXPhone> ContactXPhones
        {
            get
            {
                if (_ContactXPhones == null)
                {
                    _ContactXPhones = new HashSet<ContactXPhone>();
                }
                return _ContactXPhones;
            }
            set
            {
                _ContactXPhones = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ContactXPhones"));
            }
        }

        public virtual ICollection<CustomerXPhone> CustomerXPhones
        {
            get
            {
                if (_CustomerXPhones == null)
                {
                    _CustomerXPhones = new HashSet<CustomerXPhone>();
                }
                return _CustomerXPhones;
            }
            set
            {
                _CustomerXPhones = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerXPhones"));
            }
        }

        public virtual ICollection<EmployeeXPhone> EmployeeXPhones
        {
            get
            {
                if (_EmployeeXPhones == null)
                {
                    _EmployeeXPhones = new HashSet<EmployeeXPhone>();
                }
                return _EmployeeXPhones;
            }
            set
            {
                _EmployeeXPhones = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmployeeXPhones"));
            }
        }

        public virtual ICollection<VendorXPhone> VendorXPhones
        {
            get
            {
                if (_VendorXPhones == null)
                {
                    _VendorXPhones = new HashSet<VendorXPhone>();
                }
                return _VendorXPhones;
            }
            set
            {
                _VendorXPhones = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorXPhones"));
            }
        }
    }
}
