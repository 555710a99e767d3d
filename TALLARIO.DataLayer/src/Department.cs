/*
 * Represents a department with an ID, a name and an active flag, plus three related collections:
 * products, inventory group filters and membership-incentive attribute descriptors. Scalar setters
 * write the field and then raise PropertyChanged with the property name. The collection getters
 * create an empty HashSet on first read, so callers can add to them without a null check.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class Department : DataLayerBase
    {
        private int _DepartmentID;
        public int DepartmentID
        {
            get { return _DepartmentID; }
            set
            {
                _DepartmentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DepartmentID"));
            }
        }

        private string _Name = string.Empty;
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Name"));
            }
        }

        /// <summary>
        /// Defaults to false, so a new Department is inactive until Active is set.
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

        private ICollection<Product> _Products;
        public virtual ICollection<Product> Products
        {
            get
            {
                // A null field, on a new object or after Products was set to null, is replaced by
                // a new empty HashSet that is kept and returned on later reads. Creating it raises
                // no notification, and neither does Add or Remove on the collection.
                if (_Products == null)
                {
                    _Products = new HashSet<Product>();
                }
                return _Products;
            }
            set
            {
                _Products = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Products"));
            }
        }

        private ICollection<InventoryGroupFilter> _InventoryGroupFilters;
        /// <summary>
        /// Follows the same lazy pattern as Products. As a HashSet, it ignores an Add of an item
        /// that is equal, by that type's own equality, to one already held.
        /// </summary>
        public virtual ICollection<InventoryGroupFilter> InventoryGroupFilters
        {
            get
            {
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

        private ICollection<MembershipIncentiveAttributeDescriptor> _MembershipIncentiveAttributeDescriptors;
        public virtual ICollection<MembershipIncentiveAttributeDescriptor> MembershipIncentiveAttributeDescriptors
        {
            get
            {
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



        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Skips the call when there are no subscribers, since the event field is then null.
        /// Handlers run synchronously inside the setter that called this.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }
}
