/*
 * Represents a customer's reservation in a range class for one company and store. It points to a
 * class definition, an optional purchase, the customer and an optional sent email through both
 * scalar keys and virtual references. It also holds a check-in time, a sync key and an optional
 * originating store. Each setter writes its private field and then raises PropertyChanged with the
 * property's name, so listeners see every assignment. Keys and references are stored separately,
 * so setting one never updates its partner.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TALLARIO.DataLayer
{
    public class RangeClassReservation : DataLayerBase, IStandardFields, ICompanyStore
    {

        private int _RangeClassReservationID;
        private int _CompanyID;
        private int _StoreID;
        private int _RangeClassDefinitionID;
        /// <summary>
        /// Nullable, so a reservation can exist with no purchase key. The ProductPurchase reference
        /// is a separate field.
        /// </summary>
        private long? _ProductPurchaseID;
        /// <summary>
        /// CustomerID is non-nullable and defaults to 0 on a new instance. Every stored reservation
        /// therefore carries some customer key.
        /// </summary>
        private int _CustomerID;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// Null means no check-in time has been stored. Assigning null later clears one.
        /// </summary>
        private DateTime? _StudentCheckedInTime;
        /// <summary>
        /// The empty constructor leaves this at its default. Nothing in this class generates a sync
        /// key, so a caller has to assign one.
        /// </summary>
        private Guid _DataSyncKey;
        /// <summary>
        /// EmailSentID is nullable and independent of the EmailSent reference below.
        /// </summary>
        private int? _EmailSentID;
        /// <summary>
        /// OriginatingStoreId is separate from StoreID. The class neither relates nor compares the
        /// two, so they can name different stores.
        /// </summary>
        private int? _OriginatingStoreId;
        private ProductPurchase _ProductPurchase;
        private RangeClassDefinition _RangeClassDefinition;
        private Customer _Customer;
        private EmailSent _EmailSent;


        /// <summary>
        /// Constructor
        /// </summary>
        public RangeClassReservation()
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
                // Raised only when a handler is attached. The entity is passed as the sender.
                PropertyChanged(this, e);
            }
        }


        public int RangeClassReservationID
        {
            get
            {
                return _RangeClassReservationID;
            }
            set
            {
                _RangeClassReservationID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeClassReservationID"));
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

        public int RangeClassDefinitionID
        {
            get
            {
                return _RangeClassDefinitionID;
            }
            set
            {
                _RangeClassDefinitionID = value;
                // Changing the definition key does not touch the RangeClassDefinition reference.
                // Set both to move a reservation to another class.
                OnPropertyChanged(new PropertyChangedEventArgs("RangeClassDefinitionID"));
            }

        }

        public long? ProductPurchaseID
        {
            get
            {
                return _ProductPurchaseID;
            }
            set
            {
                // Assigning null clears the key but leaves any ProductPurchase object in place.
                _ProductPurchaseID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchaseID"));
            }

        }

        public int CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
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

        public DateTime? StudentCheckedInTime
        {
            get
            {
                return _StudentCheckedInTime;
            }
            set
            {
                _StudentCheckedInTime = value;
                // Raised on every assignment, including setting the same check-in time again.
                OnPropertyChanged(new PropertyChangedEventArgs("StudentCheckedInTime"));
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
                // The notification fires on each assignment. Nothing here makes the key immutable
                // once set.
                OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));
            }
        }

        public int? EmailSentID
        {
            get
            {
                return _EmailSentID;
            }
            set
            {
                _EmailSentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSentID"));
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
                // Null is allowed, so a reservation can carry no originating store.
                OnPropertyChanged(new PropertyChangedEventArgs("OriginatingStoreId"));
            }
        }

        /// <summary>
        /// All four navigation properties are virtual so that an Entity Framework proxy can
        /// override them. Each setter only stores the reference and notifies.
        /// </summary>
        public virtual ProductPurchase ProductPurchase
        {
            get
            {
                return _ProductPurchase;
            }
            set
            {
                _ProductPurchase = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchase"));
            }
           
        }

        public virtual RangeClassDefinition RangeClassDefinition
        {
            get
            {
                return _RangeClassDefinition;
            }
            set
            {
                _RangeClassDefinition = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeClassDefinition"));
            }
           
        }
        /// <summary>
        /// Assigning a Customer does not copy its key into CustomerID.
        /// </summary>
        public virtual Customer Customer
        {
            get
            {
                return _Customer;
            }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
           
        }
        /// <summary>
        /// Setting EmailSent to null does not clear EmailSentID.
        /// </summary>
        public virtual EmailSent EmailSent
        {
            get
            {
                return _EmailSent;
            }
            set
            {
                _EmailSent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSent"));
            }
           
        }
    }
}
