/*
 * Represents one rentable unit of a product in a store and works out whether it is currently out
 * on rental. Availability and due date are not stored. Both are computed on every read by scanning
 * RentalInventoryRentals for an active rental that has no return date. The stored fields raise
 * PropertyChanged on each set through OnPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using TALLARIO.DataLayer.Interfaces;
using TALLARIO.DataLayer.Validation;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class RentalInventoryItem : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Attributes

        private int _RentalInventoryItemID;

        private int _CompanyID;

        private int _StoreID;

        private long _ProductID;

        private string _Description = string.Empty;

        private int _UpdateUserID;

        private DateTime _UpdateDateTime;

        private bool _Active;

        private string _UpdateMachineName = string.Empty;

        private ICollection<RentalInventoryRental> _RentalInventoryRentals;

        private Product _Product;

        #endregion

        #region Rental Status

        /// <summary>
        /// An open rental is one that is active and has no RentalReturned value, and the item is
        /// available when no open rental exists. An item with no rentals, or with only returned or
        /// inactive ones, is therefore available. The collection is enumerated on every read, and
        /// no change notification is raised for this value when a rental is added or returned.
        /// </summary>
        public bool Available
        {
            get
            {
                return !RentalInventoryRentals.Any(rir => rir.Active && !rir.RentalReturned.HasValue);
            }
        }

        /// <summary>
        /// Enumerates the rentals twice: once through Available and again to find the open rental.
        /// </summary>
        public DateTime? DueDate
        {
            get
            {
                // Stays null for an available item.
                DateTime? dueDate = null;
                if (!Available)
                {
                    // Uses the same predicate as Available, so First always finds a match here and
                    // cannot throw. If several open rentals exist, it returns the due date of
                    // whichever one the collection enumerates first.
                    dueDate = RentalInventoryRentals.First(rir => rir.Active && !rir.RentalReturned.HasValue).RentalDue;
                }
                return dueDate;
            }
        }

        #endregion Rental Status

        #region Constructor

        /// <summary>
        /// RentalInventoryItem constructor
        /// </summary>
        public RentalInventoryItem()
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
        public int RentalInventoryItemID
        {
            get { return _RentalInventoryItemID; }
            set
            {
                _RentalInventoryItemID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RentalInventoryItemID"));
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
        public long ProductID
        {
            get { return _ProductID; }
            set
            {
                _ProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }
        }
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Description"));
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
        #endregion Property
        #region Association Properties
        /// <summary>
        /// An empty set is created on first read when nothing was assigned, so Available and
        /// DueDate never see null.
        /// </summary>
        public virtual ICollection<RentalInventoryRental> RentalInventoryRentals
        {
            get
            {
                if (_RentalInventoryRentals == null)
                {
                    _RentalInventoryRentals = new HashSet<RentalInventoryRental>();
                }
                return _RentalInventoryRentals;
            }
            set
            {
                _RentalInventoryRentals = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RentalInventoryRentals"));
            }
        }
        public virtual Product Product
        {
            get { return _Product; }
            set
            {
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }
    }

    #endregion Association Properties
}
