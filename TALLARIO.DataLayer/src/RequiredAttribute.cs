/*
 * Records, per company and store, that an attribute named in AttributeName is required for the
 * item named in Item. Both are plain strings with no navigation property, so the link to an item
 * lies in the text alone. Every setter writes its field and then raises PropertyChanged with the
 * property's name, whether or not the value changed. Both strings start empty, and the audit and
 * Active fields follow the same pattern as the other entities.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TALLARIO.DataLayer
{
    public class RequiredAttribute : DataLayerBase, IStandardFields, ICompanyStore
    {

        int _RequiredAttributeID;
        int _CompanyID;
        int _StoreID;
        /// <summary>
        /// Item and AttributeName start as string.Empty, so a new instance never reads null for
        /// them unless null is assigned.
        /// </summary>
        string _Item = string.Empty;
        string _AttributeName = string.Empty;
        int _UpdateUserID;
        DateTime _UpdateDateTime;
        string _UpdateMachineName = string.Empty;
        bool _Active ;
        /// <summary>
        /// Constructor
        /// </summary>
        public RequiredAttribute()
        {
        }


        /// <summary>
        /// Handler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies auto-generated proxy in DbSet when there is a poperty changed message
        /// </summary>
        /// <param name="e"></param>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // check for null
            if (PropertyChanged != null)
            {
                // Raised only when a handler is attached. The entity itself is passed as the
                // sender.
                PropertyChanged(this, e);
            }
        }


        public int RequiredAttributeID
        {
            get
            {
                return _RequiredAttributeID;
            }
            set
            {
                _RequiredAttributeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RequiredAttributeID"));
            }

        }

        public int CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }

        }

        public int StoreID
        {
            get
            {
                return _StoreID;
            }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }

        }

        /// <summary>
        /// Item name that the attribute belongs
        /// Allowed Length = 50
        /// </summary>
        public string Item
        {
            get
            {
                return _Item;
            }
            set
            {
                // The 50-character limit in the summary is not enforced here, so a longer name is
                // stored and notified unchanged.
                _Item = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Item"));
            }
        }

        /// <summary>
        /// Atribute that is required
        /// Allowed Length = 50
        /// </summary>
        public string AttributeName
        {
            get
            {
                return _AttributeName;
            }
            set
            {
                // Nothing in this class stops two records from holding the same Item and
                // AttributeName pair. Any duplicate check has to happen before the record is
                // saved.
                _AttributeName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AttributeName"));
            }
        }

        public int UpdateUserID
        {
            get
            {
                return _UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }

        }

        public DateTime UpdateDateTime
        {
            get
            {
                return _UpdateDateTime;
            }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }

        }

        /// <summary>
        /// Machine that data was updated last
        /// Allowed Length = 64
        /// </summary>
        public string UpdateMachineName
        {
            get
            {
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                // Null is accepted here and replaces the empty-string default.
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                // Active is only a stored flag. This class neither filters nor hides records whose
                // Active is false.
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
    }
}
