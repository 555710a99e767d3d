/*
 * Links a returned item to firearm inventory for one company and store, through a ReturnedItemID
 * key, an InventoryNumber, and references to both the ReturnedItem and the FirearmInventory
 * objects. Unlike most of these entities, its own key and ReturnedItemID are 64-bit. Each setter
 * writes its field and raises PropertyChanged with its name. The scalar keys and the references
 * are stored independently, so keeping them consistent is up to the caller.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TALLARIO.DataLayer
{
    public class ReturnedFirearm : DataLayerBase, IStandardFields, ICompanyStore
    {

        /// <summary>
        /// ReturnedFirearmID and ReturnedItemID are long. Copying them into an int needs an
        /// explicit cast that can overflow above int.MaxValue, while copying an int into them
        /// always fits.
        /// </summary>
        long _ReturnedFirearmID;
        long _ReturnedItemID;
        int _CompanyID;
        int _StoreID;
        /// <summary>
        /// InventoryNumber is a plain int. Nothing in this class compares it with the
        /// FirearmInventory reference.
        /// </summary>
        int _InventoryNumber;
        int _UpdateUserID;
        DateTime _UpdateDateTime;
        string _UpdateMachineName = string.Empty;
        bool _Active ;
        ReturnedItem _ReturnedItem ;
        FirearmInventory _FirearmInventory ;


        /// <summary>
        /// Constructor
        /// </summary>
        public ReturnedFirearm()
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
                // No handler means no event. The field has still been updated before this point.
                PropertyChanged(this, e);
            }
        }


        public long ReturnedFirearmID
        {
            get
            {
                return _ReturnedFirearmID;
            }
            set
            {
                _ReturnedFirearmID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnedFirearmID"));
            }

        }

        public long ReturnedItemID
        {
            get
            {
                return _ReturnedItemID;
            }
            set
            {
                // Changing this key leaves the ReturnedItem reference untouched, so the two can
                // disagree until both are set.
                _ReturnedItemID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnedItemID"));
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

        public int InventoryNumber
        {
            get
            {
                return _InventoryNumber;
            }
            set
            {
                _InventoryNumber = value;
                // Raised on every assignment, including an assignment of the current value.
                OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber"));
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
                // Null or strings longer than 64 characters are stored without a check.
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
        /// Both navigation properties are virtual so that an Entity Framework proxy can override
        /// them.
        /// </summary>
        public virtual ReturnedItem ReturnedItem
        {
            get
            {
                return _ReturnedItem;
            }
            set
            {
                _ReturnedItem = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnedItem"));
            }
           
        }

        public virtual FirearmInventory FirearmInventory
        {
            get
            {
                return _FirearmInventory;
            }
            set
            {
                _FirearmInventory = value;
                // Assigning a different FirearmInventory does not change InventoryNumber or any
                // other scalar in this class.
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventory"));
            }
           
        }
    }
}
