/*
 * Holds a store contact's name, title and audit fields, plus link collections to companies,
 * addresses, e-mails, phones and vendors. From these it derives a preferred address, phone and
 * e-mail and a trimmed full name. Names are checked through IDataErrorInfo: the indexer returns a
 * message for a bad FirstName or LastName, Error joins the messages for every property, and
 * IsValid is true only when that joined text is empty. Once Initialize has run, the class listens
 * to its own PropertyChanged, so a change to FirstName or LastName also announces FullName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Owner, employee, or associate working at a specific store location.
    /// </summary>
	public class Contact:DataLayerBase ,  IDataErrorInfo, INotifyPropertyChanged, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
	{   
	    #region Private Member Declarations
        private int _ContactID;
        private int _CompanyID;
        private int _StoreID;
        private string _FirstName=string.Empty;
        private string _LastName=string.Empty;
        private string _Title=string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName=string.Empty;
        private bool _Active;
    	/// <summary>
    	/// Link collections stay null until their property is first read and then become empty
    	/// HashSets, so each link object is held at most once, by its own equality.
    	/// </summary>
    	private ICollection<CompanyXContact> _CompanyXContacts;
		private ICollection<ContactXAddress> _ContactXAddresses;
		private ICollection<ContactXEmail> _ContactXEmails;
		private ICollection<ContactXPhone> _ContactXPhones;
		private ICollection<VendorXContact> _VendorXContacts;
		#endregion
		
		public Contact()
		{			
		}
		
		#region Events and Event Handlers
		public event PropertyChangedEventHandler  PropertyChanged;
		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}
		#endregion
		#region Public Properties
        /// <summary>
        /// Contact identifier
        /// </summary>
        public int ContactID
        {
            get { return _ContactID; } 
            set { _ContactID = value;OnPropertyChanged(new PropertyChangedEventArgs("ContactID")); }
        }
        /// <summary>
        /// Contact's company
        /// </summary>
        public int CompanyID
        {
            get { return _CompanyID; } 
            set { _CompanyID = value;OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        /// <summary>
        /// Contact associated with store, if applicable
        /// </summary>
        public int StoreID
        {
            get { return _StoreID; } 
            set { _StoreID = value;OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        public string FirstName
        {
            get { return _FirstName; } 
            set { _FirstName = value;OnPropertyChanged(new PropertyChangedEventArgs("FirstName")); }
        }
        public string LastName
        {
            get { return _LastName; } 
            set { _LastName = value;OnPropertyChanged(new PropertyChangedEventArgs("LastName")); }
        }
        public string Title
        {
            get { return _Title; } 
            set { _Title = value;OnPropertyChanged(new PropertyChangedEventArgs("Title")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; } 
            set { _UpdateUserID = value;OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; } 
            set { _UpdateDateTime = value;OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; } 
            set { _UpdateMachineName = value;OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        public bool Active
        {
            get { return _Active; } 
            set { _Active = value;OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }

        /// <summary>
        ///Relationship with company to which the contact is associated.
        ///(related to CompanyXContact by ContactID->ContactID)
        ///1 to * CompanyXContact
        /// </summary>
        public virtual ICollection<CompanyXContact> CompanyXContacts
        {
            get {
				// Creates the empty set on first read; this lazy creation raises no
				// PropertyChanged, only the setter does.
				if (_CompanyXContacts == null)
				  _CompanyXContacts = new HashSet<CompanyXContact>();
			    return _CompanyXContacts;
			}
            // Assigning null is allowed, and the next read replaces it with a new empty set.
            set { _CompanyXContacts = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyXContacts"));}
        }

        /// <summary>
        ///Address of associated contact
        ///(related to ContactXAddress by ContactID->ContactID)
        ///1 to * ContactXAddress
        /// </summary>
        public virtual ICollection<ContactXAddress> ContactXAddresses
        {
            get {
				if (_ContactXAddresses == null)
				  _ContactXAddresses = new HashSet<ContactXAddress>();
			    return _ContactXAddresses;
			}
            set { _ContactXAddresses = value; OnPropertyChanged(new PropertyChangedEventArgs("ContactXAddresses"));}
        }

        /// <summary>
        ///Email address of associated contact
        ///(related to ContactXEmail by ContactID->ContactID)
        ///1 to * ContactXEmail
        /// </summary>
        public virtual ICollection<ContactXEmail> ContactXEmails
        {
            get {
				if (_ContactXEmails == null)
				  _ContactXEmails = new HashSet<ContactXEmail>();
			    return _ContactXEmails;
			}
            set { _ContactXEmails = value; OnPropertyChanged(new PropertyChangedEventArgs("ContactXEmails"));}
        }

        /// <summary>
        ///Associated contact phone numbers.
        ///(related to ContactXPhone by ContactID->ContactID)
        ///1 to * ContactXPhone
        /// </summary>
        public virtual ICollection<ContactXPhone> ContactXPhones
        {
            get {
				if (_ContactXPhones == null)
				  _ContactXPhones = new HashSet<ContactXPhone>();
			    return _ContactXPhones;
			}
            set { _ContactXPhones = value; OnPropertyChanged(new PropertyChangedEventArgs("ContactXPhones"));}
        }

        public virtual ICollection<VendorXContact> VendorXContacts
        {
            get {
				if (_VendorXContacts == null)
				  _VendorXContacts = new HashSet<VendorXContact>();
			    return _VendorXContacts;
			}
            set { _VendorXContacts = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorXContacts"));}
        }


		#endregion
		
		#region Calculated Properties
        /// <summary>
        /// Walks the address links, takes each linked Address, and returns the first that is both
        /// preferred and active, or null when none qualifies. Each link's Address must be loaded,
        /// because the filter reads it directly. When several addresses qualify, the result follows
        /// the collection's enumeration order, which a HashSet does not define.
        /// </summary>
        public Address PreferredAddress { get { return this.ContactXAddresses.Select(vxa=>vxa.Address).Where(a=>a.AddressPreferred && a.Active).FirstOrDefault(); }}
        /// <summary>
        /// Applies the same rule to phones: it returns the first linked Phone with PhonePreferred
        /// and Active both true, or null.
        /// </summary>
        public Phone PreferredPhone { get { return this.ContactXPhones.Select(vxp=>vxp.Phone).Where(a=>a.PhonePreferred && a.Active).FirstOrDefault(); }}
        /// <summary>
        /// Applies the same rule to e-mails, using EmailPreferred and Active.
        /// </summary>
        public Email PreferredEmail { get { return this.ContactXEmails.Select(vxe=>vxe.Email).Where(a=>a.EmailPreferred && a.Active).FirstOrDefault(); }}
        #region FullName
        public String FullName
        {
            // Trims each part and always puts one space between them, so FirstName "  Jo" and
            // LastName "Doe " give "Jo Doe", while an empty LastName leaves a trailing space ("Jo
            // "); both names must be non-null because Trim is called on each.
            get { return this.FirstName.Trim()+" "+this.LastName.Trim(); }
        }
        #endregion
		#endregion
		
        #region Validations and Error Handling
        #region Property Validation
        #region this[propertyName]
        public string this[string propertyName]
        {
            get {
                // Only "LastName" and "FirstName" produce messages; any other property name falls
                // through to the final null, which means no error.
                if (propertyName == "LastName")
                {
                    // IsNullOrWhiteSpace already covers null and empty, so a null, empty or
                    // all-blank last name gets the required-name message.
                    if (String.IsNullOrEmpty(LastName) || String.IsNullOrWhiteSpace(LastName))
                    {
                        return "The last name must be specified";
                    }
                    else
                    {
                        bool allLetters = true;

                        // After the blank check, any character for which Char.IsLetter is false
                        // fails the name; "Smith-Jones" fails on the hyphen and "Van Dyke" on the
                        // space, while accented letters pass.
                        if (LastName.Any(ch => !Char.IsLetter(ch)))
                            allLetters = false;

                        if (!allLetters )
                            return "Last name cannot contain digits, spaces or symbols";
                    }
                }
                if (propertyName == "FirstName")
                {
                    // Unlike LastName, a null FirstName reports no error, so only an empty or
                    // blank string triggers the required-name message.
                    if (this.FirstName == null)
                    {
                        return null;
                    }
                    if (String.IsNullOrEmpty(FirstName) || String.IsNullOrWhiteSpace(FirstName))
                    {
                        return "The First name must be specified";
                    }
                    else
                    {
                        bool allLetters = true;

                        // Applies the same letters-only rule as the last name: "Mary Ann" fails on
                        // its space and "Jo2" on its digit.
                        if (FirstName.Any(ch => !Char.IsLetter(ch)))
                            allLetters = false;

                        if (!allLetters)
                            return "First name cannot contain digits, spaces or symbols";
                    }
                }
                return null;
            }
        }
        #endregion
        #endregion
        #region Error
        public string Error
        {
            get
            {
                // Asks the indexer about every property TypeDescriptor finds on this object, keeps
                // the non-empty messages and joins them; with both names blank, the result holds
                // both required-name messages in one string. The text is rebuilt on each read and
                // never cached.
                StringBuilder sb = new StringBuilder();
                foreach (var propertyError in TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>().Select(prop => this[prop.Name]).Where(propertyError => !string.IsNullOrEmpty(propertyError)))
                {
                    // The separator is added only before the second and later messages, so a
                    // single error comes back with no leading comma.
                    sb.Append((sb.Length > 0 ? ", " : "") + propertyError);
                }
                return sb.ToString();
            }
        }
        #endregion
        #region IsValid
        public bool IsValid
        {
            // Recomputes Error on every read, so the result reflects the current names without any
            // call to refresh it.
            get { return string.IsNullOrEmpty(Error); }
        }
        #endregion
        #endregion
        #region Initialization
        /// <summary>
        /// Hooks up the FullName forwarder; until this override runs, changes to FirstName and
        /// LastName raise no FullName notification.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
        	// Each extra call to Initialize adds another subscription, so FullName would then be
        	// announced once per call.
        	PropertyChanged += new PropertyChangedEventHandler(Contact_PropertyChanged);
        }
		
		private void Contact_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		    // Reacts only to the two names FullName is built from; other properties, such as
		    // Title, raise no FullName event.
		    if (e.PropertyName=="FirstName" || (e.PropertyName=="LastName"))
		    {
		        // Raises PropertyChanged again on the same object, so this handler runs once more
		        // with "FullName", which matches neither test and stops there.
		        OnPropertyChanged(new PropertyChangedEventArgs("FullName"));
		    }
		}
        #endregion
        #region Methods
        public Contact ShallowCopy()
        {
            // MemberwiseClone copies field values only, so the copy shares the same link
            // collection objects and starts with the same PropertyChanged handlers, including the
            // FullName forwarder bound to this instance.
            return this.MemberwiseClone() as Contact;

        }

        #endregion
    }
}
