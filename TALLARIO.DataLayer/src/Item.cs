/*
 * Holds one catalog item: an ID, a name, an active flag, and three navigation collections for its
 * products, inventory group filters and membership incentive attribute descriptors. Each setter
 * raises PropertyChanged with the property's name, and each collection getter creates an empty set
 * on first read.
 */
namespace TALLARIO.DataLayer
{
    using System.Collections.Generic;
    using System.ComponentModel;

    public class Item : DataLayerBase
    {
        private int _ItemID;
        private string _Name = string.Empty;
        private bool _Active;
        /// <summary>
        /// The navigation collections start null; the getters below replace null with an empty
        /// HashSet.
        /// </summary>
        private ICollection<Product> _Products;
        private ICollection<InventoryGroupFilter> _InventoryGroupFilters;
        private ICollection<MembershipIncentiveAttributeDescriptor> _MembershipIncentiveAttributeDescriptors;


        /// <summary>
        /// Declared here and raised on every assignment, including one that sets the same value
        /// again.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public Item()
        {
        }

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public int ItemID
        {
            get
            {
                return _ItemID;
            }

            set
            {
                _ItemID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ItemID"));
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

        public virtual ICollection<Product> Products
        {
            get
            {
                // Lazy creation means callers can add products without checking for null; once a
                // collection is assigned, that instance is returned from then on.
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
    }
}
