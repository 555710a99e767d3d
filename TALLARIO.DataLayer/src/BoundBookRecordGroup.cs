/*
 * Groups firearm inventory records under one company and store. The group row carries its own key,
 * company and store IDs, audit fields and an Active flag, and it exposes the firearm and gunsmith
 * firearm inventories that belong to it as navigation collections. Scalar setters store the value
 * and then raise PropertyChanged. The collection getters create an empty HashSet on first read, so
 * callers can add to a group without checking for null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    #region  --  Bound Book Record Group  --
    public class BoundBookRecordGroup : DataLayerBase, IStandardFields, ICompanyStore
    {
        public BoundBookRecordGroup()
        {
        }
        #region Repeatable Code
        // Event
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Safely raise the event for all subscribers
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Key of the group, 0 until assigned.
        /// </summary>
        private int _BoundBookRecordGroupID;
        public int BoundBookRecordGroupID
        {
            get { return _BoundBookRecordGroupID; }
            set
            {
                _BoundBookRecordGroupID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BoundBookRecordGroupID"));
            }
        }

        /// <summary>
        /// Unlike the archive entries, CompanyID and StoreID are non-nullable here, so an unset
        /// group reads as company 0 and store 0 rather than null.
        /// </summary>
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
        /// UpdateUserID, UpdateDateTime and UpdateMachineName are only stored here; nothing in this
        /// class fills them in, so an unset UpdateDateTime reads as DateTime.MinValue.
        /// </summary>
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

        private string _UpdateMachineName = string.Empty;
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        /// <summary>
        /// Plain flag, false until set.
        /// </summary>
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

        private ICollection<FirearmInventory> _FirearmInventories;
        /// <summary>
        /// Virtual so Entity Framework can override it in proxy classes for lazy loading and change
        /// tracking.
        /// </summary>
        public virtual ICollection<FirearmInventory> FirearmInventories
        {
            get
            {
                // Creating the set on first read avoids a null collection for new groups, and this
                // creation raises no PropertyChanged; only an explicit set does. If a caller sets
                // null, the next read replaces it with a new empty set.
                if (_FirearmInventories == null)
                {
                    _FirearmInventories = new HashSet<FirearmInventory>();
                }
                return _FirearmInventories;
            }
            set
            {
                _FirearmInventories = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventories"));
            }
        }

        /// <summary>
        /// Same lazy pattern for gunsmith inventories; the two collections are separate, and adding
        /// an item to one does not add it to the other.
        /// </summary>
        private ICollection<GunsmithFirearmInventory> _GunsmithFirearmInventories;
        public virtual ICollection<GunsmithFirearmInventory> GunsmithFirearmInventories
        {
            get
            {
                if (_GunsmithFirearmInventories == null)
                {
                    _GunsmithFirearmInventories = new HashSet<GunsmithFirearmInventory>();
                }
                return _GunsmithFirearmInventories;
            }
            set
            {
                _GunsmithFirearmInventories = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GunsmithFirearmInventories"));
            }
        }
        #endregion Repeatable Code

    }
    #endregion  --  Bound Book Record Group  --
}
