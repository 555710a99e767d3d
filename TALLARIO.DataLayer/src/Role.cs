/*
 * Represents a named role within a company and store, with data-error validation, ordering by
 * description and links to employees. Error runs the string indexer for every property name that
 * TypeDescriptor reports and joins the non-empty messages. IsValid is true only when that joined
 * text is empty. CompareTo and ToString both work from RoleDescription, so sorting and display
 * follow the description text. Stored fields raise PropertyChanged whenever they are set.
 */
using TALLARIO.DataLayer.Interfaces;
using TALLARIO.DataLayer.Validation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Text;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// MetadataType makes the data-annotation attributes declared on RoleMetaData apply to this
    /// class's properties.
    /// </summary>
    [MetadataType(typeof(RoleMetaData))]
    public class Role : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IComparable<Role>, IStandardFields, ICompanyStore
    {
        #region Attributes

        private int _RoleID;

        private int _CompanyID;

        private int _StoreID;

        private string _RoleDescription = string.Empty;

        private int _UpdateUserID;

        private DateTime _UpdateDateTime;

        private bool _Active;

        private string _UpdateMachineName = string.Empty;

        private string _AssemblyName = string.Empty;

        private ICollection<EmployeeXRole> _EmployeeXRoles;

        #endregion

        #region IDataErrorInfo
        public string Error
        {
            get
            {
                // The message is rebuilt on every read and joined with ", ", so two messages A and
                // B give "A, B" and no messages give an empty string. The indexer never reads
                // Error, so querying it for the name "Error" does not recurse.
                StringBuilder error = new StringBuilder();
                // iterate over all of the properties
                // of this object - AND check for an error
                // on each one of them...
                (from prop in TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>()
                 let propertyError = this[prop.Name]
                 where !String.IsNullOrEmpty(propertyError)
                 select propertyError).ToList().ForEach(propertyError => error.Append((error.Length != 0 ? ", " : "") + propertyError));

                return error.ToString();
            }
        }

        public string this[string propertyName]
        {
            get
            {
                // Only the key "RoleDescription" is checked; every other name returns null, which
                // means no error.
                if (propertyName == "RoleDescription")
                {
                    // A description made only of spaces counts as missing; IsNullOrWhiteSpace also
                    // covers the null and empty cases.
                    if (string.IsNullOrEmpty(RoleDescription) || string.IsNullOrWhiteSpace(RoleDescription))
                    {
                        return "Role Description must be specified";
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Recomputes Error, and so walks every property, each time it is read.
        /// </summary>
        public bool IsValid
        {
            get { return String.IsNullOrEmpty(Error); }
        }

        /// <summary>
        /// Used for display; an unset role prints as an empty string because the field starts
        /// empty.
        /// </summary>
        public override string ToString()
        {
            return RoleDescription;
        }
        #endregion

        #region IComparable
        /// <summary>
        /// Uses current-culture, case-sensitive comparison of the descriptions. A null description
        /// sorts before any non-null one.
        /// </summary>
        public int CompareTo(Role other)
        {
            return String.Compare(this.RoleDescription, other.RoleDescription);
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Role constructor
        /// </summary>
        public Role()
        {
        }

        #endregion Constructor

        #region Property
        // This event is triggered when a property is changed.
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        public int RoleID
        {
            get { return _RoleID; }
            set
            {
                _RoleID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RoleID"));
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
        public string RoleDescription
        {
            get { return _RoleDescription; }
            set
            {
                _RoleDescription = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RoleDescription"));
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
        public string AssemblyName
        {
            get { return _AssemblyName; }
            set
            {
                _AssemblyName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AssemblyName"));
            }
        }
        #endregion Property
        #region Association Properties
        /// <summary>
        /// An empty set is created on first read when nothing was assigned, so callers can add
        /// employee links without a null check.
        /// </summary>
        public virtual ICollection<EmployeeXRole> EmployeeXRoles
        {
            get
            {
                if (_EmployeeXRoles == null)
                {
                    _EmployeeXRoles = new HashSet<EmployeeXRole>();
                }
                return _EmployeeXRoles;
            }
            set
            {
                _EmployeeXRoles = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmployeeXRoles"));
            }
        }
    }
    #endregion Association Properties
}
