/*
 * Holds two bindable models for a received serialized item: the item itself, and a pair that links
 * a serial number to a special-order customer. Each item property setter raises a change
 * notification under its own name. The item keeps a list of special-order customers and a list of
 * pairs. The sorted customer list, the selected pair and the available pairs are rebuilt on every
 * read, so RefreshSpecialOrderCustomers raises notifications to make bindings read them again. A
 * pair's RaiseProperties reaches back through Customer.ReceivedItem to refresh its owning item.
 * Items compare by Id, and pairs compare by serial number and customer.
 */
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Enums;
using AxisConstantLibrary.Enums;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Axis.Shared.Common.Helpers;

namespace UIModels
{
    public class ReceivedSerialItem : BaseUIModel<long>
    {
        #region Fields

        private long _productId;
        private string _customerName = string.Empty;

        private string _vendorPartNumber = string.Empty;

        private string _productUPC = string.Empty;

        /// <summary>
        /// Starts null, while most string fields here start as an empty string.
        /// </summary>
        private string _ItemNumber;

        private string _Manufacturer = string.Empty;

        private string _ManufacturerNbr = string.Empty;

        private string _SerialNumber = string.Empty;

        private string _description = string.Empty;

        /// <summary>
        /// Backing list of customers; the public getter returns only a sorted copy of it, never
        /// this instance.
        /// </summary>
        private ObservableCollection<SpecialOrderCustomer> _specialOrderCustomers = new ObservableCollection<SpecialOrderCustomer>();

        /// <summary>
        /// Returned as is by SpecialOrderCustomerPairs, so adding to or removing from the returned
        /// collection changes this item's state, unlike the customer list.
        /// </summary>
        private ObservableCollection<ReceivedSerialItemSpecialOrderCustomerPair> _specialOrderCustomerPairs = new ObservableCollection<ReceivedSerialItemSpecialOrderCustomerPair>();

        private decimal? _cost;
        private decimal? _price;
        #endregion
        #region Properties

        public long ProductID
        {
            get { return _productId; }
            set
            {
                _productId = value;
                OnPropertyChanged("ProductID");
            }
        }

        /// <summary>
        /// Name of customer for whom this product is to be special ordered
        /// </summary>
        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                _customerName = value;
                OnPropertyChanged("CustomerName");
            }
        }

        public string VendorPartNumber
        {
            get { return _vendorPartNumber; }
            set
            {
                _vendorPartNumber = value;
                OnPropertyChanged("VendorPartNumber");
            }
        }

        public string UPC
        {
            get { return _productUPC; }
            set
            {
                _productUPC = value;
                OnPropertyChanged("UPC");
            }
        }

        public string ItemNumber
        {
            get { return _ItemNumber; }
            set
            {
                _ItemNumber = value;
                OnPropertyChanged("ItemNumber");
            }
        }

        public string Manufacturer
        {
            get { return _Manufacturer; }
            set
            {
                _Manufacturer = value;
                OnPropertyChanged("Manufacturer");
            }
        }

        public string ManufacturerNbr
        {
            get { return _ManufacturerNbr; }
            set
            {
                _ManufacturerNbr = value;
                OnPropertyChanged("ManufacturerNbr");
            }
        }

        public string SerialNumber
        {
            get { return _SerialNumber; }
            set
            {
                _SerialNumber = value;
                OnPropertyChanged("SerialNumber");
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Raises notifications for the three collection views, then for the name properties of
        /// every customer and every pair, so that bindings read the derived lists and display names
        /// again.
        /// </summary>
        public void RefreshSpecialOrderCustomers()
        {
            OnPropertyChanged("SpecialOrderCustomers");
            OnPropertyChanged("SpecialOrderCustomerPairs");
            OnPropertyChanged("AvailableSpecialOrderCustomerPairs");

            foreach (var customer in SpecialOrderCustomers)
            {
                customer.OnPropertyChanged("CustomerName");
                customer.OnPropertyChanged("CustomerNameDisplay");
            }

            // Every pair must have a non-null Customer, or this loop throws a
            // NullReferenceException.
            foreach (var pair in SpecialOrderCustomerPairs)
            {
                pair.OnPropertyChanged("CustomerDisplayName");
                pair.Customer.OnPropertyChanged("CustomerNameDisplay");
                pair.Customer.OnPropertyChanged("CustomerName");
            }
        }

        /// <summary>
        /// Each read sorts by SpecialOrderDate, earliest first, into a new collection, so a
        /// customer dated later comes after one dated earlier. Items added to or removed from the
        /// returned collection are not kept; replace the list through the setter instead.
        /// </summary>
        public ObservableCollection<SpecialOrderCustomer> SpecialOrderCustomers
        {
            get
            {
                return
                    new ObservableCollection<SpecialOrderCustomer>(
                        _specialOrderCustomers.OrderBy(x => x.SpecialOrderDate).ToList());
            }
            set
            {
                _specialOrderCustomers = value;
                OnPropertyChanged("SpecialOrderCustomers");
                OnPropertyChanged("SpecialOrderCustomerPairs");
            }
        }

        public ObservableCollection<ReceivedSerialItemSpecialOrderCustomerPair> SpecialOrderCustomerPairs
        {
            get { return _specialOrderCustomerPairs; }
            set
            {
                _specialOrderCustomerPairs = value;
                OnPropertyChanged("SpecialOrderCustomerPairs");
            }
        }

        /// <summary>
        /// SingleOrDefault requires at most one pair to be Selected with a non-empty display name.
        /// Two such pairs throw InvalidOperationException, and none gives null.
        /// </summary>
        public ReceivedSerialItemSpecialOrderCustomerPair SelectedSpecialOrderCustomerPair => SpecialOrderCustomerPairs.SingleOrDefault(x => x.Selected && !string.IsNullOrEmpty(x.CustomerDisplayName));

        public ObservableCollection<ReceivedSerialItemSpecialOrderCustomerPair> AvailableSpecialOrderCustomerPairs
        {
            get
            {
                // Take pair A (Selected, its customer IsSelected), pair B (customer IsSelected,
                // not Selected) and pair C (customer not selected), each with a name. A is the
                // selected pair and is kept out of this list, so only B goes in here, and the
                // result is A and C.
                var selected = SpecialOrderCustomerPairs.Where(pair => !string.IsNullOrWhiteSpace(pair.CustomerDisplayName) && pair.Customer.IsSelected && pair != SelectedSpecialOrderCustomerPair).ToList();
                // Except yields distinct items by the default equality comparer, so pairs it
                // treats as equal appear only once in the result.
                return (SpecialOrderCustomerPairs.Except(selected)).ToObservableCollection();
            }
        }

        public decimal? Cost
        {
            get
            {
                return _cost;
            }
            set
            {
                _cost = value;
                OnPropertyChanged("Cost");
            }
        }

        public decimal? Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
                OnPropertyChanged("Price");
            }
        }


        private string _condition = string.Empty;

        public string Condition
        {
            get { return _condition; }
            set
            {
                _condition = value;
                OnPropertyChanged("Condition");
            }
        }

        /// <summary>
        /// Goes through the Cost property, so a change notification is raised; a non-nullable
        /// argument means this path cannot set Cost back to null.
        /// </summary>
        public void ParentChangedCost(decimal cost)
        {
            Cost = cost;
        }

        protected string _typeOfAction;
        public string TypeOfAction
        {
            get { return _typeOfAction; }
            set
            {
                _typeOfAction = value;
                OnPropertyChanged("TypeOfAction");
            }
        }

        protected string _model;
        public string Model
        {
            get { return _model; }
            set
            {
                _model = value;
                OnPropertyChanged("Model");
            }
        }
        protected string _importer;
        public string Importer
        {
            get { return _importer; }
            set
            {
                _importer = value;
                OnPropertyChanged("Importer");
            }
        }
        private decimal? _barrelLength;
        public decimal? BarrelLength
        {
            get { return _barrelLength; }
            set
            {
                _barrelLength = value;
                OnPropertyChanged("BarrelLength");
            }
        }

        protected string _gaugeCaliber;
        public string GaugeCaliber
        {
            get { return _gaugeCaliber; }
            set
            {
                _gaugeCaliber = value;
                OnPropertyChanged("GaugeCaliber");
            }
        }

        private bool _isForm331012Firearm;
        public bool IsForm331012Firearm
        {
            get { return _isForm331012Firearm; }
            set
            {
                _isForm331012Firearm = value;
                OnPropertyChanged("IsForm331012Firearm");
            }
        }

        private bool _isManufacturingBoundBook;
        public bool IsManufacturingBoundBook
        {
            get { return _isManufacturingBoundBook; }
            set
            {
                _isManufacturingBoundBook = value;
                OnPropertyChanged("IsManufacturingBoundBook");
            }
        }

        private bool _canEditUnitCost;
        public bool CanEditUnitCost
        {
            get { return _canEditUnitCost; }
            set { _canEditUnitCost = value; OnPropertyChanged(() => CanEditUnitCost); }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Items are equal when the other object is a ReceivedSerialItem with the same Id, whatever
        /// their other fields hold; null or another type gives false. A SerialTrack with the same
        /// Id also counts as equal, because it casts to ReceivedSerialItem.
        /// </summary>
        public override bool Equals(object obj)
        {
            var received = obj as ReceivedSerialItem;
            return received != null && received.Id == Id;
        }
        #endregion
    }

    /// <summary>
    /// Pairs one serial number with one special-order customer; Customer is expected to be set
    /// before any member that reads it is used.
    /// </summary>
    public class ReceivedSerialItemSpecialOrderCustomerPair : BaseUIModel<long>
    {
        /// <summary>
        /// Plain auto-properties: changing Selected or SerialNumber raises no PropertyChanged.
        /// </summary>
        public bool Selected { get; set; }
        public string SerialNumber { get; set; }

        public SpecialOrderCustomer Customer { get; set; }

        /// <summary>
        /// Read from Customer on each access, so it throws when Customer is null.
        /// </summary>
        public string CustomerDisplayName { get { return Customer.CustomerNameDisplay; } }

        #region Methods
        /// <summary>
        /// Equal when the serial numbers match and the other pair's Customer equals this one's. The
        /// other pair's Customer must not be null, because Equals is called on it.
        /// </summary>
        public override bool Equals(object obj)
        {
            var pair = obj as ReceivedSerialItemSpecialOrderCustomerPair;
            return this != null && pair != null && (SerialNumber == pair.SerialNumber && pair.Customer.Equals(Customer));
        }

        /// <summary>
        /// Needs Customer and Customer.ReceivedItem to be set; it then refreshes every customer and
        /// pair of the owning item, not just this pair.
        /// </summary>
        public void RaiseProperties()
        {
            this.OnPropertyChanged("CustomerDisplayName");
            Customer.ReceivedItem.RefreshSpecialOrderCustomers();
        }
        #endregion

    }
}
