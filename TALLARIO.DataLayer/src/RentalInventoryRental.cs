/*
 * Represents one rental of an inventory item as an Entity Framework entity. Each property stores
 * its value in a private field and then raises PropertyChanged with its own name, so listeners see
 * every assignment. The key RentalInventoryItemID and the RentalInventoryItem reference are held
 * in separate fields, and setting one never changes the other. The out, due and return times and
 * the company, store and audit fields are stored as given, with no range or order checks between
 * them.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// No setter compares old and new values, so assigning 5 to a RentalInventoryItemID that
    /// already holds 5 still raises PropertyChanged.
    /// </summary>
    public class RentalInventoryRental : DataLayerBase, IStandardFields, ICompanyStore
    {

        int _RentalInventoryRentalID;
        int _CompanyID;
        int _StoreID;
        int _RentalInventoryItemID;
        /// <summary>
        /// Not nullable, so a new instance reads DateTime.MinValue here until a caller assigns the
        /// time the item went out.
        /// </summary>
        DateTime _RentalOut;
        /// <summary>
        /// The due and returned times are nullable, so a rental can be stored with neither one set,
        /// and nothing here checks that they fall after RentalOut.
        /// </summary>
        DateTime? _RentalDue;
        DateTime? _RentalReturned;
        int _UpdateUserID;
        DateTime _UpdateDateTime;
        string _UpdateMachineName = string.Empty;
        bool _Active ;
        RentalInventoryItem _RentalInventoryItem ;


        /// <summary>
        /// Constructor
        /// </summary>
        public RentalInventoryRental()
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
                // The entity is passed as the sender along with the caller's event args. With no
                // handler attached, the assignment still happens and nothing is raised.
                PropertyChanged(this, e);
            }
        }


        public int RentalInventoryRentalID
        {
            get
            {
                return _RentalInventoryRentalID;
            }
            set
            {
                _RentalInventoryRentalID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RentalInventoryRentalID"));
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

        public int RentalInventoryItemID
        {
            get
            {
                return _RentalInventoryItemID;
            }
            set
            {
                // Only the key changes here. RentalInventoryItem keeps whatever object it already
                // held, so the two can name different items if only one of them is set.
                _RentalInventoryItemID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RentalInventoryItemID"));
            }

        }

        public DateTime RentalOut
        {
            get
            {
                return _RentalOut;
            }
            set
            {
                _RentalOut = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RentalOut"));
            }

        }

        public DateTime? RentalDue
        {
            get
            {
                return _RentalDue;
            }
            set
            {
                _RentalDue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RentalDue"));
            }

        }

        public DateTime? RentalReturned
        {
            get
            {
                return _RentalReturned;
            }
            set
            {
                // Null is accepted, which clears a stored return time and still raises the
                // notification.
                _RentalReturned = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RentalReturned"));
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
                // The 64-character limit in the summary is not checked by this setter, so longer
                // strings and null are stored as given.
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

        /// <summary>
        /// Marked virtual so that an Entity Framework proxy can override it. Its setter raises the
        /// same notification as the scalar properties.
        /// </summary>
        public virtual RentalInventoryItem RentalInventoryItem
        {
            get
            {
                return _RentalInventoryItem;
            }
            set
            {
                _RentalInventoryItem = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RentalInventoryItem"));
            }
           
        }
    }
}
