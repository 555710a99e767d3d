/*
 * Represents one web address row that can be linked to company-stores, companies, customers and
 * vendors through four link collections. Validation follows IDataErrorInfo: the indexer reports a
 * message when URLAddr or URLType is blank, Error gathers those messages across all properties,
 * and IsValid is true when Error is empty. SetPreferredInCollection keeps a single preferred entry
 * among a set of sibling addresses, provided it is called on the entry that was just marked
 * preferred.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using TALLARIO.DataLayer.Interfaces;
    using Axis.Shared.Common;

    public class URL : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Every setter calls this, even when the value is unchanged. Nothing is raised when no
        /// handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        private int _URLID;
        public int URLID
        {
            get
            {
                return this._URLID;
            }
            set
            {
                _URLID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("URLID"));
            }
        }

        private int _CompanyID;
        public int CompanyID
        {
            get
            {
                return this._CompanyID;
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
                return this._StoreID;
            }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        private string _URLType = string.Empty;
        public string URLType
        {
            get
            {
                return this._URLType;
            }
            set
            {
                _URLType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("URLType"));
            }
        }

        private string _URLAddr = string.Empty;
        public string URLAddr
        {
            get
            {
                return this._URLAddr;
            }
            set
            {
                _URLAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("URLAddr"));
            }
        }

        /// <summary>
        /// Setting this flag does not clear it on sibling entries. SetPreferredInCollection does
        /// that.
        /// </summary>
        private bool _URLPreferred;
        public bool URLPreferred
        {
            get
            {
                return this._URLPreferred;
            }
            set
            {
                _URLPreferred = value;
                OnPropertyChanged(new PropertyChangedEventArgs("URLPreferred"));
            }
        }

        private int _UpdateUserID;
        public int UpdateUserID
        {
            get
            {
                return this._UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        private DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
        {
            get
            {
                return this._UpdateDateTime;
            }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        private string _UpdateMachineName = string.Empty;
        public string UpdateMachineName
        {
            get
            {
                return this._UpdateMachineName;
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
                return this._Active;
            }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        private System.Guid _DataSyncKey;
        public System.Guid DataSyncKey
        {
            get
            {
                return this._DataSyncKey;
            }
            set
            {
                _DataSyncKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));
            }
        }


        /// <summary>
        /// The collection is created on first read, so the getter never returns null: a null field
        /// is replaced by a new empty HashSet. Adding items raises no PropertyChanged; only
        /// assigning a whole collection does.
        /// </summary>
        private ICollection<CompanyStoreXURL> _CompanyStoreXURLs;
        public virtual ICollection<CompanyStoreXURL> CompanyStoreXURLs
        {
            get
            {
                return this._CompanyStoreXURLs ?? (this._CompanyStoreXURLs = new HashSet<CompanyStoreXURL>());
            }
            set
            {
                _CompanyStoreXURLs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStoreXURLs"));
            }
        }

        /// <summary>
        /// Uses the same lazy creation as CompanyStoreXURLs, so the getter never returns null.
        /// </summary>
        private ICollection<CompanyXURL> _CompanyXURLs;
        public virtual ICollection<CompanyXURL> CompanyXURLs
        {
            get
            {
                return this._CompanyXURLs ?? (this._CompanyXURLs = new HashSet<CompanyXURL>());
            }
            set
            {
                _CompanyXURLs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyXURLs"));
            }
        }

        /// <summary>
        /// Uses the same lazy creation as CompanyStoreXURLs, so the getter never returns null.
        /// </summary>
        private ICollection<CustomerXURL> _CustomerXURLs;
        public virtual ICollection<CustomerXURL> CustomerXURLs
        {
            get
            {
                return this._CustomerXURLs ?? (this._CustomerXURLs = new HashSet<CustomerXURL>());
            }
            set
            {
                _CustomerXURLs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerXURLs"));
            }
        }

        /// <summary>
        /// Uses the same lazy creation as CompanyStoreXURLs, so the getter never returns null.
        /// </summary>
        private ICollection<VendorXURL> _VendorXURLs;
        public virtual ICollection<VendorXURL> VendorXURLs
        {
            get
            {
                return this._VendorXURLs ?? (this._VendorXURLs = new HashSet<VendorXURL>());
            }
            set
            {
                _VendorXURLs = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorXURLs"));
            }
        }


        /// <summary>
        /// Asks the indexer about every public property that TypeDescriptor finds and joins the
        /// non-empty messages with ", ". With both URLAddr and URLType blank, it returns the two
        /// messages separated by a comma. Names the indexer does not handle, such as Error and
        /// IsValid, return null, so this property does not call itself.
        /// </summary>
        public string Error
        {
            get
            {
                StringBuilder _error = new StringBuilder();

                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this))
                {
                    string propertyError = this[property.Name];

                    if (!String.IsNullOrEmpty(propertyError))
                        _error.Append((_error.Length != 0 ? ", " : "") + propertyError);
                }

                return _error.ToString();
            }
        }

        /// <summary>
        /// Returns null when the named property is valid or has no rule; only URLAddr and URLType
        /// have rules. Text that is only whitespace counts as missing, so "  " gives the message
        /// just as empty or null text does.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                string result = null;

                switch (propertyName)
                {
                    case "URLAddr":
                        if ((string.IsNullOrEmpty(this.URLAddr) || string.IsNullOrWhiteSpace(this.URLAddr)))
                        {
                            result = "URL must be specified";
                        }
                        break;
                    case "URLType":
                        if ((string.IsNullOrEmpty(this.URLType) || string.IsNullOrWhiteSpace(this.URLType)))
                        {
                            result = "Website Type must be specified";
                        }
                        break;

                }

                return result;
            }
        }

        /// <summary>
        /// Call this after marking this entry preferred. It clears URLPreferred on every other
        /// entry in the collection that has it set, and each cleared item raises PropertyChanged.
        /// Entries are compared by reference, so a separate object holding the same data as this
        /// one is still cleared. If this entry is not preferred, the method returns without
        /// touching the others.
        /// </summary>
        public void SetPreferredInCollection(IEnumerable<URL> collection)
        {
            if (this.URLPreferred)
            {
                foreach (var item in collection)
                {
                    if (!object.ReferenceEquals(item, this) && item.URLPreferred)
                    {
                        item.URLPreferred = false;
                    }
                }
            }
        }

        /// <summary>
        /// Error is recomputed on every read, so the result reflects the current field values and
        /// costs a full property scan each time.
        /// </summary>
        public bool IsValid
        {
            get { return string.IsNullOrEmpty(this.Error); }
        }
    }
}
