/*
 * Holds a company with its name, audit fields and five child collections: addresses, contacts,
 * emails, URLs and stores, each created empty on first read. Setters store the value and raise
 * PropertyChanged. Validation runs through the string indexer, which checks only CompanyName.
 * Error asks the indexer about every public property that TypeDescriptor finds and joins the
 * messages, and IsValid is true exactly when Error is empty.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Lists INotifyPropertyChanged itself, so the interface maps to the new PropertyChanged event
    /// declared below rather than to any inherited one.
    /// </summary>
    public class Company : DataLayerBase, INotifyPropertyChanged
    {
        private int _CompanyID;
        /// <summary>
        /// Starts empty, so a new Company fails validation until a name is set.
        /// </summary>
        private string _CompanyName = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private ICollection<CompanyXAddress> _CompanyXAddresses;
        private ICollection<CompanyXContact> _CompanyXContacts;
        private ICollection<CompanyXEmail> _CompanyXEmails;
        private ICollection<CompanyXURL> _CompanyXURLs;
        private ICollection<CompanyStore> _CompanyStores;

        public Company()
        {
        }

        #region INotifyProeprtyChanged
        /// <summary>
        /// new hides any inherited member of this name; OnPropertyChanged raises only the handlers
        /// on this event.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion INotifyProeprtyChanged
        #region Public Properties
        //Properties
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        public string CompanyName
        {
            get { return _CompanyName; }
            set
            {
                _CompanyName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyName"));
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

        public virtual ICollection<CompanyXAddress> CompanyXAddresses
        {
            get
            {
                // Each collection getter swaps a null for an empty HashSet without notifying, so
                // callers can add children to a new company directly.
                if (_CompanyXAddresses == null)
                    _CompanyXAddresses = new HashSet<CompanyXAddress>();
                return _CompanyXAddresses;
            }
            set
            {
                _CompanyXAddresses = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyXAddresses"));
            }
        }

        public virtual ICollection<CompanyXContact> CompanyXContacts
        {
            get
            {
                if (_CompanyXContacts == null)
                    _CompanyXContacts = new HashSet<CompanyXContact>();
                return _CompanyXContacts;
            }
            set
            {
                _CompanyXContacts = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyXContacts"));
            }
        }

        public virtual ICollection<CompanyXEmail> CompanyXEmails
        {
            get
            {
                if (_CompanyXEmails == null)
                    _CompanyXEmails = new HashSet<CompanyXEmail>();
                return _CompanyXEmails;
            }
            set
            {
                _CompanyXEmails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyXEmails"));
            }
        }

        public virtual ICollection<CompanyXURL> CompanyXURLs
        {
            get
            {
                if (_CompanyXURLs == null)
                    _CompanyXURLs = new HashSet<CompanyXURL>();
                return _CompanyXURLs;
            }
            set
            {
                _CompanyXURLs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyXURLs"));
            }
        }

        public virtual ICollection<CompanyStore> CompanyStores
        {
            get
            {
                if (_CompanyStores == null)
                    _CompanyStores = new HashSet<CompanyStore>();
                return _CompanyStores;
            }
            set
            {
                _CompanyStores = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStores"));
            }
        }

        #endregion Public Properties
        #region IDataErrorInfo
        /// <summary>
        /// Returns a message only for "CompanyName" when the name is null, empty or whitespace, for
        /// example "   ". Every other property name, and a valid name, gives null.
        /// IsNullOrWhiteSpace is true in all three cases, the empty case included.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                if (propertyName == "CompanyName")
                {
                    if (string.IsNullOrEmpty(CompanyName) || string.IsNullOrWhiteSpace(CompanyName))
                    {
                        return "The Company name must be specified";
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// TypeDescriptor.GetProperties lists the public properties, Error and IsValid included,
        /// and each name is passed to the indexer. Because the indexer reads only CompanyName, this
        /// does not recurse; a rule there that read Error or IsValid would recurse without end.
        /// Messages are joined with ", ". With CompanyName "" the result is "The Company name must
        /// be specified"; with a valid name it is "".
        /// </summary>
        public string Error
        {
            get
            {
                var sb = new StringBuilder();
                foreach (string error in TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>()
                                            .Select(prop => this[prop.Name])
                                            .Where(propertyError => !string.IsNullOrEmpty(propertyError)))
                {
                    sb.Append((sb.Length == 0 ? "" : ", ") + error);
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// True when Error is null or empty; each read rebuilds Error by reflecting over the
        /// properties again.
        /// </summary>
        public Boolean IsValid
        {
            get
            {
                return string.IsNullOrEmpty(Error);
            }
        }
        #endregion IDataErrorInfo
    }
}
