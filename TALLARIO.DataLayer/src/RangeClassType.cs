/*
 * Defines a range class type per company and store, tied to one Product through ProductID and a
 * Product reference, and owning a collection of RangeClassDefinition objects. Scalar setters write
 * their field and then raise PropertyChanged with the property's name. The collection getter
 * creates an empty HashSet on first read, so callers can add definitions without a null check. The
 * sync key and originating store fields follow the same store-and-notify pattern as the
 * reservation entity.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TALLARIO.DataLayer
{
    public class RangeClassType : DataLayerBase, IStandardFields, ICompanyStore
    {

        int _RangeClassTypeID;
        int _CompanyID;
        int _StoreID;
        string _ClassType = string.Empty;
        int _UpdateUserID;
        DateTime _UpdateDateTime;
        string _UpdateMachineName = string.Empty;
        bool _Active ;
        /// <summary>
        /// ProductID is a non-nullable long, so every class type carries a product key, which is 0
        /// on a new instance.
        /// </summary>
        long _ProductID;
        Guid _DataSyncKey;
        int? _OriginatingStoreId;
        /// <summary>
        /// This field is null until the collection is first read or assigned.
        /// </summary>
        private ICollection<RangeClassDefinition> _RangeClassDefinitions;
        private Product _Product;


        /// <summary>
        /// Constructor
        /// </summary>
        public RangeClassType()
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
                // No handler means no event. The field is already updated before this point.
                PropertyChanged(this, e);
            }
        }


        public int RangeClassTypeID
        {
            get
            {
                return _RangeClassTypeID;
            }
            set
            {
                _RangeClassTypeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeClassTypeID"));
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
        /// The type of range(e.g. classroom trap)
        /// Allowed Length = 50
        /// </summary>
        public string ClassType
        {
            get
            {
                return _ClassType;
            }
            set
            {
                _ClassType = value;
                // The 50-character limit in the summary is not enforced, so a longer or null value
                // is stored as given.
                OnPropertyChanged(new PropertyChangedEventArgs("ClassType"));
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
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        public long ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                _ProductID = value;
                // Changing ProductID does not update the Product reference, and assigning Product
                // does not update ProductID.
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }

        }

        public Guid DataSyncKey
        {
            get
            {
                return _DataSyncKey;
            }
            set
            {
                _DataSyncKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));
            }
            
        }

        public int? OriginatingStoreId
        {
            get
            {
                return _OriginatingStoreId;
            }
            set
            {
                _OriginatingStoreId = value;
                // Null is accepted, so a class type can carry no originating store.
                OnPropertyChanged(new PropertyChangedEventArgs("OriginatingStoreId"));
            }
           
        }

        public virtual ICollection<RangeClassDefinition> RangeClassDefinitions
        {
            get
            {
                // Runs on every read. After construction, or after null has been assigned, the
                // first read replaces null with a new empty set. For example, setting null and
                // then reading returns a set with Count 0.
                if (this._RangeClassDefinitions == null)
                {
                    // Creating the set here raises no PropertyChanged; only the setter does.
                    // Adding an object that is already present leaves a single copy.
                    this._RangeClassDefinitions = new HashSet<RangeClassDefinition>();
                }
                return this._RangeClassDefinitions;
            }

            set
            {
                // Whatever collection the caller passes is stored, including a List that allows
                // duplicates, or null, which the getter later replaces.
                this._RangeClassDefinitions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeClassDefinitions"));
            }
           
        }
        /// <summary>
        /// Virtual so that an Entity Framework proxy can override it. Like the collection, it is
        /// kept apart from the scalar key.
        /// </summary>
        public virtual Product Product
        {
            get
            {
                return _Product;
            }
            set
            {
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
           
        }
    }
}
