/*
 * Stores a reviewer's note on one field of an E4473: the field name, its contents, the auditor's
 * name and free-text notes. Each record is scoped by company and store and stamped with update
 * user, time and machine. Setters store their value and then raise PropertyChanged. Validation
 * follows IDataErrorInfo. The indexer requires a field name and an auditor name, Error collects
 * the indexer's messages for every property, and IsValid is true only when Error is empty.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class E4473Review : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Constructors

        public E4473Review()
        {

        }

        #endregion

        #region Raise Property Changed

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Skips invocation when nobody is subscribed; otherwise every setter call notifies, even
        /// for an unchanged value.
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

        private long _E4473ReviewId;
        /// <summary>
        /// E4473ReviewId - Key Field
        /// </summary>
        public long E4473ReviewId
        {
            get { return _E4473ReviewId; }
            set { _E4473ReviewId = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473ReviewId")); }
        }

        private int _CompanyID;
        /// <summary>
        /// CompanyID - Key Field
        /// </summary>
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }

        private int _StoreID;
        /// <summary>
        /// StoreID - Key Field
        /// </summary>
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }

        /// <summary>
        /// Links to the parent form by ID; the validation rules don't check that it is set, so zero
        /// passes.
        /// </summary>
        private long _E4473ID;
        /// <summary>
        /// E4473ID
        /// </summary>
        public long E4473ID
        {
            get { return _E4473ID; }
            set { _E4473ID = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473ID")); }
        }

        /// <summary>
        /// Starts empty, so a newly created review fails validation until a field name is set.
        /// </summary>
        private string _E4473Field = string.Empty;
        /// <summary>
        /// E4473Field - Unicode
        /// </summary>
        public string E4473Field
        {
            get { return _E4473Field; }
            set { _E4473Field = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473Field")); }
        }

        /// <summary>
        /// The field contents are optional text with no validation rule.
        /// </summary>
        private string _FieldContents = string.Empty;
        /// <summary>
        /// FieldContents - Unicode
        /// </summary>
        public string FieldContents
        {
            get { return _FieldContents; }
            set { _FieldContents = value; OnPropertyChanged(new PropertyChangedEventArgs("FieldContents")); }
        }

        /// <summary>
        /// Also starts empty and is required by the indexer, so a new instance reports two errors.
        /// </summary>
        private string _AuditorName = string.Empty;
        /// <summary>
        /// AuditorName - Unicode
        /// </summary>
        public string AuditorName
        {
            get { return _AuditorName; }
            set { _AuditorName = value; OnPropertyChanged(new PropertyChangedEventArgs("AuditorName")); }
        }

        /// <summary>
        /// Notes are optional; the indexer has no rule for them.
        /// </summary>
        private string _Notes = string.Empty;
        /// <summary>
        /// Notes - Unicode
        /// </summary>
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; OnPropertyChanged(new PropertyChangedEventArgs("Notes")); }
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

        /// <summary>
        /// Holds DateTime.MinValue until a caller sets it; validation does not require it.
        /// </summary>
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


        #endregion

        #region Reference Public Properties

        /// <summary>
        /// Virtual so Entity Framework proxies can load the parent form on demand; it is
        /// independent of E4473ID in this class.
        /// </summary>
        private E4473 _E4473;
        /// <summary>
        /// E4473 - Reference to E4473
        /// </summary>
        public virtual E4473 E4473
        {
            get { return _E4473; }
            set { _E4473 = value; OnPropertyChanged(new PropertyChangedEventArgs("E4473")); }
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
        /// This property is the indexer on the E4473Review object
        /// It takes the name of the property and validates that the 
        /// value is valid.  If the value is not valid, it puts an error
        /// message in the Error property
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                string result = null;

                // Each branch fires only for its own property name, so the else-if never masks the
                // first rule. A whitespace-only value such as " " is neither null nor empty and
                // therefore passes.
                if (propertyName == "E4473Field" && string.IsNullOrEmpty(E4473Field))
                    result = "E4473 Field must be specified";
                else if (propertyName == "AuditorName" && string.IsNullOrEmpty(AuditorName))
                    result = "Auditor Name must be specified";
                // Returns null when the property is valid or has no rule, which Error treats as no
                // message.
                return result;
            }
        }

        #endregion

        #region IsValid implementation

        public bool IsValid
        {
            // Evaluated fresh each time, running every rule through Error; a review is valid only
            // when both E4473Field and AuditorName are non-empty.
            get { return String.IsNullOrEmpty(Error); }
        }

        #endregion
    }
}
