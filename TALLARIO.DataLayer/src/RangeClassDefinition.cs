/*
 * Holds one scheduled range class as a bound entity: its title, description, contact, location,
 * date, capacity and cost, plus audit, company and store fields, and links to its reservations,
 * class type and external definitions. Validation runs through the IDataErrorInfo indexer, which
 * returns a message for one property name. Error walks every property through that indexer and
 * joins the messages, and IsValid is true only when that joined text is empty. Every setter raises
 * PropertyChanged so bound views can refresh. SeatsLeft reads the reservations collection on each
 * call, so those reservations, their purchases and their transactions must be reachable when it is
 * read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using TALLARIO.DataLayer.Interfaces;
using Axis.Shared.Common.Helpers;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    
    public class RangeClassDefinition : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Returns only RangeClassDefinitionID as text, so a class with ID 42 shows as "42"
        /// wherever it is turned into a string.
        /// </summary>
        public override string ToString()
        {
            return this.RangeClassDefinitionID.ToString();
        }

        /// <summary>
        /// Returns the first failing rule's message for the named property, or null when the
        /// property passes or has no rule. Each block checks propertyName first, so at most one
        /// block applies per call. Names are compared case-sensitively against the exact property
        /// names, and a name with no rule, such as "ClassTime", always yields null.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                if (propertyName == "ClassTitle" && string.IsNullOrWhiteSpace(this.ClassTitle))
                    return "The class title must be specified";

                if (propertyName == "ClassDescription" && string.IsNullOrWhiteSpace(this.ClassDescription))
                    return "The class description must be specified";

                if (propertyName == "ContactName" && string.IsNullOrWhiteSpace(this.ContactName))
                    return "The contact name must be specified";

                // The phone checks run in order: a null, empty or whitespace value gets the "must
                // be specified" message first, so IsValidPhone is never called here on a null
                // string.
                if (propertyName == "ContactPhone")
                {
                    if (string.IsNullOrWhiteSpace(this.ContactPhone))
                        return "The contact phone must be specified";

                    if (!ValidationHelper.IsValidPhone(this.ContactPhone))
                        return "Invalid contact phone specified";
                }

                if (propertyName == "ClassLocAddress" && string.IsNullOrWhiteSpace(this.ClassLocAddress))
                    return "The class's address must be specified";

                if (propertyName == "ClassLocCity" && string.IsNullOrWhiteSpace(this.ClassLocCity))
                    return "The class's city must be specified";

                // This check uses IsNullOrEmpty, so a whitespace-only zip such as " " is not
                // reported as missing and is left to IsValidZip to judge.
                if (propertyName == "ClassLocZip")
                {
                    if(string.IsNullOrEmpty(this.ClassLocZip))
                        return "Zipcode must be specified";

                    if (!ValidationHelper.IsValidZip(this.ClassLocZip))
                        return "Invalid zipcode specified";
                }

                if (propertyName == "ClassLocState" && string.IsNullOrWhiteSpace(this.ClassLocState))
                    return "The class's state must be specified";

                // A value of 0 or below fails. SeatsLeft starts from this value.
                if (propertyName == "MaxParticipants" && this.MaxParticipants < 1)
                    return "Max participants must be set to at least one";

                // Zero is an accepted cost, so a free class passes; only values below 0 fail.
                if (propertyName == "ClassCost" && this.ClassCost < 0)
                    return "Class cost cannot be negative";

                // Only a LastReservation later than ClassDateTime fails, so the same moment
                // passes. The full DateTimes are compared, time of day included.
                if (propertyName == "LastReservation" && this.LastReservation > this.ClassDateTime)
                    return "Last Reservation Date Has to Be Less Than Class Date";

                return null;
            }
        }

        /// <summary>
        /// Builds one string from every failing rule by asking the indexer about each property
        /// TypeDescriptor reports for this instance. That includes computed ones such as SeatsLeft
        /// and Error itself, which simply have no rule. An empty string, never null, means nothing
        /// failed, and that is what IsValid tests.
        /// </summary>
        public string Error
        {
            get
            {
                StringBuilder msg = new StringBuilder();

                foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(this))
                {
                    string propertyValue = this[prop.Name];
                    if (!string.IsNullOrEmpty(propertyValue))
                    {
                        // The separator is added only after the first message, so a missing title
                        // and city give "The class title must be specified, The class's city must
                        // be specified" with no leading comma. The order follows TypeDescriptor's
                        // property order.
                        msg.Append((msg.Length != 0 ? ", " : "") + propertyValue);
                    }
                }
                return msg.ToString();
            }
        }

        #region implement INotifyPropertyChanged

        /// <summary>
        /// Raised by every setter below. Most setters raise it even when the new value equals the
        /// old one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Checks for subscribers before invoking, so setting a property with nothing bound only
        /// stores the value.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        
        #endregion

        /// <summary>
        /// Text fields start as empty strings rather than null, so a fresh instance reports each
        /// required field through its "must be specified" message.
        /// </summary>
        private string _ClassTitle = string.Empty;
        private string _ClassDescription = string.Empty;
        private string _ClassLocAddress = string.Empty;
        private string _ClassLocCity = string.Empty;
        private string _ClassLocState = string.Empty;
        private string _ClassLocZip = string.Empty;
        private string _ClassGoogleLink = string.Empty;
        private string _ContactName = string.Empty;
        private string _ContactPhone = string.Empty;
        private string _UpdateMachineName = string.Empty;

        /// <summary>
        /// Free text with no rule in the indexer and no link to ClassDateTime; setting one does not
        /// change the other.
        /// </summary>
        private string _ClassTime;
        public string ClassTime
        {
            get { return _ClassTime; }
            set
            {
                _ClassTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassTime"));
            }
        }

        /// <summary>
        /// Computed on each read as address, space, city, comma and space, state, space and zip.
        /// With all four parts empty it yields " ,  ". It raises no notice of its own when those
        /// parts change.
        /// </summary>
        public string ClassLocation
        {
            get { return ClassLocAddress + " " + ClassLocCity + ", " + ClassLocState + " " + ClassLocZip; }
        }

        /// <summary>
        /// Evaluates Error on every read, so each call re-runs every rule over every property.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return string.IsNullOrEmpty(Error);
            }
        }

        /// <summary>
        /// Capacity minus the active reservations that have at least one transaction detail whose
        /// transaction status is "C". For example, MaxParticipants 10 with 3 such reservations
        /// gives 7. Inactive reservations and those without such a detail are not counted, and the
        /// result is not clamped at zero.
        /// </summary>
        public int SeatsLeft
        {
            get { 
            
                // Walks ProductPurchase, TransactionDetails and Transaction for each active
                // reservation, so those navigations must be loaded or loadable when this is read.
                return this.MaxParticipants - this.RangeClassReservations.Count(rr => rr.Active && rr.ProductPurchase.TransactionDetails.Any(td => td.Transaction.TransactionStatus == "C"));
            }
        }

        private DateTime _lastReservationStart;
        public DateTime LastReservationStart {
            get { return this._lastReservationStart; }
            set
            {
                // Unlike most setters here, this one and LastReservationEnd's skip both the store
                // and the notice when the value is unchanged.
                if (value.Equals(this._lastReservationStart)) return;
                this._lastReservationStart = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastReservationStart"));
            }
        }
        private DateTime _lastReservationEnd;
        public DateTime LastReservationEnd {
            get { return this._lastReservationEnd; }
            set
            {
                if (value.Equals(this._lastReservationEnd)) return;
                this._lastReservationEnd = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastReservationEnd"));
            }
        }

        private int _RangeClassDefinitionID;
        public int RangeClassDefinitionID
        {
            get { return _RangeClassDefinitionID; }
            set
            {
                _RangeClassDefinitionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeClassDefinitionID"));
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
        /// This is the bound for the LastReservation rule. Changing it raises only "ClassDateTime",
        /// so the LastReservation message is re-evaluated only when something asks the indexer
        /// again.
        /// </summary>
        private DateTime _ClassDateTime;
        public DateTime ClassDateTime
        {
            get { return _ClassDateTime; }
            set
            {
                _ClassDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassDateTime"));
            }
        }

        private int _MaxParticipants;
        public int MaxParticipants
        {
            get { return _MaxParticipants; }
            set
            {
                _MaxParticipants = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxParticipants"));
            }
        }

        private DateTime _LastReservation;
        public DateTime LastReservation
        {
            get { return _LastReservation; }
            set
            {
                _LastReservation = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastReservation"));
            }
        }

        public string ClassTitle
        {
            get { return _ClassTitle; }
            set
            {
                _ClassTitle = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassTitle"));
            }
        }

        public string ClassDescription
        {
            get { return _ClassDescription; }
            set
            {
                _ClassDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassDescription"));
            }
        }

        private decimal _ClassCost;
        public decimal ClassCost
        {
            get { return _ClassCost; }
            set
            {
                _ClassCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassCost"));
            }
        }

        public string ClassLocAddress
        {
            get { return _ClassLocAddress; }
            set
            {
                _ClassLocAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassLocAddress"));
            }
        }

        public string ClassLocCity
        {
            get { return _ClassLocCity; }
            set
            {
                _ClassLocCity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassLocCity"));
            }
        }

        public string ClassLocState
        {
            get { return _ClassLocState; }
            set
            {
                _ClassLocState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassLocState"));
            }
        }

        public string ClassLocZip
        {
            get { return _ClassLocZip; }
            set
            {
                _ClassLocZip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassLocZip"));
            }
        }

        public string ClassGoogleLink
        {
            get { return _ClassGoogleLink; }
            set
            {
                _ClassGoogleLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClassGoogleLink"));
            }
        }

        public string ContactName
        {
            get { return _ContactName; }
            set
            {
                _ContactName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ContactName"));
            }
        }

        public string ContactPhone
        {
            get { return _ContactPhone; }
            set
            {
                _ContactPhone = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ContactPhone"));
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

        private int _RangeClassTypeID;
        public int RangeClassTypeID
        {
            get { return _RangeClassTypeID; }
            set
            {
                _RangeClassTypeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeClassTypeID"));
            }
        }

        private Guid _DataSyncKey;
        public Guid DataSyncKey
        {
            get { return _DataSyncKey; }
            set
            {
                _DataSyncKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));
            }
        }

        private int? _OriginatingStoreId;
        public int? OriginatingStoreId
        {
            get { return _OriginatingStoreId; }
            set
            {
                _OriginatingStoreId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OriginatingStoreId"));
            }
        }

        /// <summary>
        /// Created lazily as an empty HashSet on first read, so the getter never returns null and
        /// SeatsLeft on a new instance equals MaxParticipants. Assigning null makes the next read
        /// create a fresh empty set.
        /// </summary>
        private ICollection<RangeClassReservation> _RangeClassReservations;
        public virtual ICollection<RangeClassReservation> RangeClassReservations
        {
            get
            {
                if (_RangeClassReservations == null)
                    _RangeClassReservations = new HashSet<RangeClassReservation>();
                return _RangeClassReservations;
            }
            set
            {
                _RangeClassReservations = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeClassReservations"));
            }
        }

        private RangeClassType _RangeClassType;
        public virtual RangeClassType RangeClassType
        {
            get { return _RangeClassType; }
            set
            {
                _RangeClassType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeClassType"));
            }
        }

        private ICollection<ExternalRangeClassDefinition> _ExternalRangeClassDefinitions;
        /// <summary>
        /// Same lazy rule as RangeClassReservations: never null when read, with an empty set
        /// created on first access.
        /// </summary>
        public virtual ICollection<ExternalRangeClassDefinition> ExternalRangeClassDefinitions
        {
            get
            {
                if (_ExternalRangeClassDefinitions == null)
                    _ExternalRangeClassDefinitions = new HashSet<ExternalRangeClassDefinition>();
                return _ExternalRangeClassDefinitions;
            }
            set
            {
                _ExternalRangeClassDefinitions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExternalRangeClassDefinitions"));
            }
        }
    }
}
