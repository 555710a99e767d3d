/*
 * Represents a manufacturer with a name and an active flag. It also holds three related
 * collections: products, inventory group filters and membership incentive attribute descriptors.
 * The scalar setters store and announce through OnPropertyChanged. The collection getters create
 * an empty HashSet on first read, so callers can add to them without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class Manufacturer : DataLayerBase
    {
        #region Fields
        private int _ManufacturerID;
        private string _Name = string.Empty;
        private bool _Active;
        /// <summary>
        /// The constructor leaves these collection fields null; the matching getters below create
        /// them on first read.
        /// </summary>
        private ICollection<Product> _Products;
        private ICollection<InventoryGroupFilter> _InventoryGroupFilters;
        private ICollection<MembershipIncentiveAttributeDescriptor> _MembershipIncentiveAttributeDescriptors;

        #endregion

        #region Constructor
        public Manufacturer()
        {

        }
        #endregion

        #region Property Changed Event
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        #endregion

        #region Properties
        public Int32 ManufacturerID
        {
            get
            {
                return _ManufacturerID;
            }
            set
            {
                _ManufacturerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ManufacturerID"));
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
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
        /// Virtual so Entity Framework can override the property in a proxy to load related rows.
        /// </summary>
        public virtual ICollection<Product> Products
        {
            get
            {
                // A fresh instance, or one whose collection was set to null, gets an empty HashSet
                // here. This replacement raises no PropertyChanged; only the setter does.
                if (_Products == null)
                {
                    _Products = new HashSet<Product>();
                }
                return _Products;
            }
            set
            {
                // Accepts null. The next read then swaps in a new empty set, so a reference taken
                // before that no longer reaches this entity's collection.
                _Products = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Products"));
            }
        }

        public virtual ICollection<InventoryGroupFilter> InventoryGroupFilters
        {
            get
            {
                if (_InventoryGroupFilters == null)
                {
                    // Same lazy creation as Products; reading never returns null.
                    _InventoryGroupFilters = new HashSet<InventoryGroupFilter>();
                }
                return _InventoryGroupFilters;
            }
            set
            {
                _InventoryGroupFilters = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InventoryGroupFilters"));
            }
        }

        public virtual ICollection<MembershipIncentiveAttributeDescriptor> MembershipIncentiveAttributeDescriptors
        {
            get
            {
                if (_MembershipIncentiveAttributeDescriptors == null)
                {
                    // Same lazy creation: a read never yields null, and the swap raises no event.
                    _MembershipIncentiveAttributeDescriptors = new HashSet<MembershipIncentiveAttributeDescriptor>();
                }
                return _MembershipIncentiveAttributeDescriptors;
            }
            set
            {
                _MembershipIncentiveAttributeDescriptors = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentiveAttributeDescriptors"));
            }
        }

        #endregion
    }
}
