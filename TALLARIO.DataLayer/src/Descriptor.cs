/*
 * Represents a descriptor text value scoped to a company and store, with an active flag,
 * update-audit fields and three lazily created collections for product attribute descriptors,
 * membership-incentive attribute descriptors and inventory group filters. Setters write their
 * field and then raise PropertyChanged through OnPropertyChanged. The collection getters build an
 * empty HashSet on first read, so they never return null. ToString returns DescriptorValue, so
 * anything that formats the object shows that text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Data.Entity;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class Descriptor : DataLayerBase, INotifyPropertyChanged
    {
        private int _DescriptorID;
        public int DescriptorID
        {
            get { return _DescriptorID; }
            set
            {
                _DescriptorID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DescriptorID"));
            }
        }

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
        /// Starts as string.Empty. The setter stores null if it is given null, and ToString then
        /// returns null too.
        /// </summary>
        private string _DescriptorValue = string.Empty;
        public string DescriptorValue
        {
            get { return _DescriptorValue; }
            set
            {
                _DescriptorValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DescriptorValue"));
            }
        }

        /// <summary>
        /// UpdateUserID is a long here, while the other entities use int. An int converts to it
        /// implicitly, but copying this value into an int needs an explicit cast.
        /// </summary>
        private long _UpdateUserID;
        public long UpdateUserID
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
        /// Defaults to false, so a new Descriptor is inactive until Active is set.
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

        private ICollection<ProductAttributeDescriptor> _ProductAttributeDescriptors;
        public virtual ICollection<ProductAttributeDescriptor> ProductAttributeDescriptors
        {
            get
            {
                // On a new object, or after the collection was set to null, a fresh empty HashSet
                // is stored and returned on every later read. Creating it raises no
                // PropertyChanged, and neither do Add and Remove on it.
                if (_ProductAttributeDescriptors == null)
                {
                    _ProductAttributeDescriptors = new HashSet<ProductAttributeDescriptor>();
                }
                return _ProductAttributeDescriptors;
            }
            set
            {
                _ProductAttributeDescriptors = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductAttributeDescriptors"));
            }
        }

        private ICollection<MembershipIncentiveAttributeDescriptor> _MembershipIncentiveAttributeDescriptors;
        public virtual ICollection<MembershipIncentiveAttributeDescriptor> MembershipIncentiveAttributeDescriptors
        {
            get
            {
                // Follows the same lazy-creation rule as ProductAttributeDescriptors. Replacing
                // the whole collection is the only change to it that raises a notification.
                if (_MembershipIncentiveAttributeDescriptors == null)
                {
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

        private ICollection<InventoryGroupFilter> _InventoryGroupFilters;
        public virtual ICollection<InventoryGroupFilter> InventoryGroupFilters
        {
            get
            {
                // Follows the same rule again. The HashSet ignores an Add of an item that is
                // equal, by that type's own equality, to one already held.
                if (_InventoryGroupFilters == null)
                {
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

        /* The Descriptor.PropertyChanged must be public in order to implement the INotifyPropertyChanged 
        * interface for the purpose of raising 
        * the Descriptor.PropertyChanged event from Descriptor.OnPropertyChanged.
        */

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when there are subscribers, since the event field is otherwise
        /// null. Handlers run synchronously inside the setter.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        /// <summary>
        /// Returns DescriptorValue as it stands, with no trimming or fallback. If DescriptorValue
        /// was set to null, this returns null, and string concatenation then treats it as empty:
        /// "Value: " + descriptor gives "Value: ".
        /// </summary>
        public override string ToString()
        {
            return this.DescriptorValue;
        }
    }
}
