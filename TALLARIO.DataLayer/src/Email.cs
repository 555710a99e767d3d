/*
 * Represents an email address record with a type, a preferred flag, a sync key and standard update
 * stamps. It links to companies, stores, contacts, customers, employees and vendors through lazily
 * created join collections. The indexer validates EmailAddr and EmailType, Error gathers its
 * messages across all properties, and IsValid is true only when none are reported. The static
 * IsValidEmail lowercases the input and tests it against the shared EmailRegEx.
 * SetPreferredInCollection clears the preferred flag on the other emails in a set when this one is
 * preferred, and ShallowCopy clones the field values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using TALLARIO.DataLayer.Interfaces;
using System.Text.RegularExpressions;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Implements INotifyPropertyChanged and IDataErrorInfo so data binding can pick up change
    /// events and per-field error text.
    /// </summary>
    public class Email : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Constructors

        public Email()
        {

        }

        #endregion

        #region Raise Property Changed

        /// <summary>
        /// Predefined email regular expression
        /// </summary>
        public static readonly Regex EmailRegEx = new Regex(@"^(?(\"")(\""[^\""]+?\""@)|(([0-9A-Za-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9A-Za-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9A-Za-z][-\w]*[0-9A-Za-z]*\.)+[A-Za-z0-9]{2,17}))$");

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Invokes handlers only when some are subscribed; SetPreferredInCollection relies on this
        /// through the EmailPreferred setter to notify each email it clears.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

        #region Database Mapped Public Properties

        private int _EmailID;
        /// <summary>
        /// EmailID - Key Field
        /// </summary>
        public int EmailID
        {
            get { return _EmailID; }
            set { _EmailID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailID")); }
        }

        private int _CompanyID;
        /// <summary>
        /// CompanyID
        /// </summary>
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }

        private int _StoreID;
        /// <summary>
        /// StoreID
        /// </summary>
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }

        /// <summary>
        /// Starts empty and is required, so a blank type fails validation.
        /// </summary>
        private string _EmailType = string.Empty;
        /// <summary>
        /// EmailType - Unicode
        /// </summary>
        public string EmailType
        {
            get { return _EmailType; }
            set { _EmailType = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailType")); }
        }

        /// <summary>
        /// Starts empty, so a new Email fails validation with the missing-address message until a
        /// real address is set.
        /// </summary>
        private string _EmailAddr = string.Empty;
        /// <summary>
        /// EmailAddr - Unicode
        /// </summary>
        public string EmailAddr
        {
            get { return _EmailAddr; }
            set { _EmailAddr = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailAddr")); }
        }

        /// <summary>
        /// Setting this to true does not clear other emails by itself; call
        /// SetPreferredInCollection with the sibling emails to enforce a single preferred address.
        /// </summary>
        private bool _EmailPreferred;
        /// <summary>
        /// EmailPreferred
        /// </summary>
        public bool EmailPreferred
        {
            get { return _EmailPreferred; }
            set { _EmailPreferred = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailPreferred")); }
        }

        private int _UpdateUserID;
        /// <summary>
        /// UpdateUserID
        /// </summary>
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }

        private DateTime _UpdateDateTime;
        /// <summary>
        /// UpdateDateTime
        /// </summary>
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }

        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// UpdateMachineName - Unicode
        /// </summary>
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }

        private bool _Active;
        /// <summary>
        /// Active
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }

        /// <summary>
        /// The sync key is a plain Guid field that ShallowCopy copies like everything else, so a
        /// copy shares the original's key unless a new one is assigned.
        /// </summary>
        private Guid _DataSyncKey;
        /// <summary>
        /// DataSyncKey
        /// </summary>
        public Guid DataSyncKey
        {
            get { return _DataSyncKey; }
            set { _DataSyncKey = value; OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey")); }
        }


        #endregion

        #region Reference Public Properties

        private ICollection<CompanyStoreXEmail> _CompanyStoreXEmails;
        /// <summary>
        /// CompanyStoreXEmails - Reference to CompanyStoreXEmail
        /// </summary>
        public virtual ICollection<CompanyStoreXEmail> CompanyStoreXEmails
        {
            // Each collection getter creates an empty HashSet on first read, so the join
            // collections are never null when read. Assigning null is allowed; the next read
            // replaces it with a new empty set and raises no PropertyChanged event.
            get
            {
                if (_CompanyStoreXEmails == null)
                {
                    _CompanyStoreXEmails = new HashSet<CompanyStoreXEmail>();
                }

                return _CompanyStoreXEmails;
            }
            set { _CompanyStoreXEmails = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyStoreXEmails")); }
        }

        private ICollection<CompanyXEmail> _CompanyXEmails;
        /// <summary>
        /// CompanyXEmails - Reference to CompanyXEmail
        /// </summary>
        public virtual ICollection<CompanyXEmail> CompanyXEmails
        {
            get
            {
                if (_CompanyXEmails == null)
                {
                    _CompanyXEmails = new HashSet<CompanyXEmail>();
                }

                return _CompanyXEmails;
            }
            set { _CompanyXEmails = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyXEmails")); }
        }

        private ICollection<ContactXEmail> _ContactXEmails;
        /// <summary>
        /// ContactXEmails - Reference to ContactXEmail
        /// </summary>
        public virtual ICollection<ContactXEmail> ContactXEmails
        {
            get
            {
                if (_ContactXEmails == null)
                {
                    _ContactXEmails = new HashSet<ContactXEmail>();
                }

                return _ContactXEmails;
            }
            set { _ContactXEmails = value; OnPropertyChanged(new PropertyChangedEventArgs("ContactXEmails")); }
        }

        private ICollection<CustomerXEmail> _CustomerXEmails;
        /// <summary>
        /// CustomerXEmails - Reference to CustomerXEmail
        /// </summary>
        public virtual ICollection<CustomerXEmail> CustomerXEmails
        {
            get
            {
                if (_CustomerXEmails == null)
                {
                    _CustomerXEmails = new HashSet<CustomerXEmail>();
                }

                return _CustomerXEmails;
            }
            set { _CustomerXEmails = value; OnPropertyChanged(new PropertyChangedEventArgs("CustomerXEmails")); }
        }

        private ICollection<EmployeeXEmail> _EmployeeXEmails;
        /// <summary>
        /// EmployeeXEmails - Reference to EmployeeXEmail
        /// </summary>
        public virtual ICollection<EmployeeXEmail> EmployeeXEmails
        {
            get
            {
                if (_EmployeeXEmails == null)
                {
                    _EmployeeXEmails = new HashSet<EmployeeXEmail>();
                }

                return _EmployeeXEmails;
            }
            set { _EmployeeXEmails = value; OnPropertyChanged(new PropertyChangedEventArgs("EmployeeXEmails")); }
        }

        private ICollection<VendorXEmail> _VendorXEmails;
        /// <summary>
        /// VendorXEmails - Reference to VendorXEmail
        /// </summary>
        public virtual ICollection<VendorXEmail> VendorXEmails
        {
            get
            {
                if (_VendorXEmails == null)
                {
                    _VendorXEmails = new HashSet<VendorXEmail>();
                }

                return _VendorXEmails;
            }
            set { _VendorXEmails = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorXEmails")); }
        }


        #endregion

        #region IDataErrorInfo Members

        public string Error
        {
            get
            {
                StringBuilder error = new StringBuilder();
                // iterate over all of the properties and append each Error
                foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(this))
                {
                    string propertyError = this[descriptor.Name];
                    if (!string.IsNullOrEmpty(propertyError))
                    {
                        error.Append((error.Length != 0 ? ", " : "") + propertyError);
                    }
                }
                return error.ToString();
            }
        }

        /// <summary>
        /// This property is the indexer on the Email object
        /// It takes the name of the property and validates that the 
        /// value is valid.  If the value is not valid, it puts an error
        /// message in the Error property
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                // EmailAddr is checked first for blank input (empty or whitespace only, such as "
                // "), then for format through IsValidEmail. A blank address therefore reports only
                // the missing-address message.
                if (propertyName == "EmailAddr")
                {
                    // verify email address
                    if (string.IsNullOrEmpty(EmailAddr) || string.IsNullOrWhiteSpace(EmailAddr))
                        return "Email Address must be specified";
                    else if (!IsValidEmail(EmailAddr))
                        return "Invalid Email Address entered.";
                }
                else if (propertyName == "EmailType")
                {
                    // verify email type
                    if (string.IsNullOrEmpty(EmailType) || string.IsNullOrWhiteSpace(EmailType))
                        return "Email Type must be specified";
                }

                // Reached for valid values and for every property without a rule, such as
                // EmailPreferred or the collections.
                return null;
            }
        }

        #endregion

        #region IsValid implementation

        public bool IsValid
        {
            // Rebuilds Error on every read, so every check runs the regular expression once.
            get { return String.IsNullOrEmpty(Error); }
        }

        #endregion

        public static bool IsValidEmail(string value)
        {
            // if it is null return false
            if (value == null)
                return false;

            // convert to lowercase
            value = value.ToLower();

            // return whether it matches regular expression
            return EmailRegEx.IsMatch(value);
        }

        #region Support Functionality

        /// <summary>
        /// This routine sets the preferred property to false (except for self) if the 
        /// collection contains a preferred EmailID and self is preferred
        /// 
        /// In other words, only one Email can be the preferred Email
        /// </summary>
        /// <param name="collection"></param>
        public void SetPreferredInCollection(IEnumerable<Email> collection)
        {
            // Does nothing when this email is not preferred, so the collection may still hold
            // several preferred emails, or none, afterwards. A null collection throws only when
            // this email is preferred, since the foreach runs only then.
            if (EmailPreferred)
            {
                foreach (var email in collection)
                {
                    // If this email, A and B are all preferred, A and B are set to false and each
                    // raises PropertyChanged, while this one stays preferred because the != check
                    // against this skips it.
                    if (email != this && email.EmailPreferred)
                    {
                        email.EmailPreferred = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shallow copy
        /// </summary>
        /// <returns></returns>
        public Email ShallowCopy()
        {
            // MemberwiseClone copies every field, so the clone shares the original's join
            // collections and its PropertyChanged delegate. The original's subscribers are
            // therefore also notified when the clone changes. The as cast cannot yield null here
            // because the clone has the same runtime type.
            return MemberwiseClone() as Email;
        }

        #endregion
    }
}
