/*
 * Model for one received purchase-order line on a receiving screen. It holds quantities, received
 * cost and product data, and raises change notifications for the derived values that depend on
 * them, such as extended cost, estimated extension and the read-only flags. It also builds
 * summaries of the special-order customers. Cost is shared with serialized child rows through the
 * CostSyncrhonizer made in the constructor: setting ReceivedCost pushes the cost out through
 * Synchonize, and SerialItemChangedCost pulls a parent cost back in. VendorPartNumber, QtyOnHand
 * and the LastCost fallback all read through Product, so Product must be set before they are read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using Axis.Shared.Common.Helpers;
using AxisBusinessService.Model.DataModels;
using AxisConstantLibrary;

using AxisBusinessService.Model.ModelValidators;
using AxisCommonModel.Product;

namespace UIModels
{
    public class ReceivedItem : GrossProfitItem, IValidatableReceivedItem, IValidatableReceivingItem
    {
        #region Constructor
        public ReceivedItem()
        {
            // The collection is created once and is readonly, so the ReceivedSerialItems setter
            // replaces its contents rather than the instance, and bindings to it stay attached.
            _receivedSerialItems = new ObservableCollection<ReceivedSerialItem>();
            // The ReceivedCost setter and SerialItemChangedCost both call the synchronizer, so it
            // must exist before either runs.
            CostSynchronizer = new CostSyncrhonizer(this);
        }
        #endregion

        #region properties
        #region Calculated properties
        /// <summary>
        /// Also decides whether the customer summaries may fall back to this item's own customers
        /// when there are no serial rows.
        /// </summary>
        public bool IsSerializedIconVisible => IsFirearm || IsSerializedItem;

        #endregion

        public CostSyncrhonizer CostSynchronizer;
        /// <summary>
        /// Changing this flag changes the quantity editability and the icon, so their notifications
        /// are raised as well.
        /// </summary>
        public bool IsSerializedItem
        {
            get { return isSerializedItem; }
            set
            {
                isSerializedItem = value;
                OnPropertyChanged("IsSerializedItem");
                OnPropertyChanged("IsQtyReceivedReadOnly");
                OnPropertyChanged("CanEditQtyReceived");
                OnPropertyChanged("IsSerializedIconVisible");
            }
        }

        /// <summary>
        /// Firearms lock the received quantity in the same way serialized items do.
        /// </summary>
        public bool IsFirearm
        {
            get { return isFirearm; }
            set
            {
                isFirearm = value;
                OnPropertyChanged("IsQtyReceivedReadOnly");
            }
        }

        public ObservableCollection<ReceivedSerialItem> ReceivedSerialItems
        {
            get
            {
                return _receivedSerialItems;
            }
            set
            {
                _receivedSerialItems.Clear();
                // Items are copied one by one into the existing collection. ExtendedCost is raised
                // next because it sums serial costs whenever any serial rows exist.
                value.ToList().Foreach(_receivedSerialItems.Add);
                OnPropertyChanged("ReceivedSerialItems");
				OnPropertyChanged(() => ExtendedCost);
			}
        }
        private bool isFirearm, isSerializedItem;

        private readonly ObservableCollection<ReceivedSerialItem> _receivedSerialItems;
        public Product Product
        {
            get { return _product; }
            set
            {
                _product = value;
                // VendorPartNumber is looked up from this product's vendors, so it is refreshed
                // when the product changes.
                OnPropertyChanged(() => VendorPartNumber);
            }
        }

        public string UPC { get; set; }
        public string ProductDescription { get; set; }

        public int? QtyOrderedDisplay { get; set; }
        public string ManufacturerNumber { get; set; }
        public string Manufacturer { get; set; }
        public string CustomerName { get; set; }
        public bool HasUserScannedUPC { get; set; }
        public string ScannedUPC { get; set; }
        public long ProductId { get; set; }
        public byte RIGroup { get; set; }
        public string ItemNumber { get; set; }
        
        /// <summary>
        /// The received quantity is locked for firearms and serialized items. CanEditQtyReceived is
        /// the same rule inverted, for bindings that need a positive flag.
        /// </summary>
        public bool IsQtyReceivedReadOnly => IsFirearm || IsSerializedItem;

        public bool CanEditQtyReceived => !IsQtyReceivedReadOnly;


        public global::AxisBusinessService.Model.DataModels.PurchaseOrderDetailModel PurchaseOrderDetail
        {
            get
            {
                return purchaseOrderDetail;
            }
            set
            {
                purchaseOrderDetail = value;
                OnPropertyChanged(() => PurchaseOrderDetail);
                OnPropertyChanged(() => EstimatedExtension);
            }
        }
        private PurchaseOrderDetailModel purchaseOrderDetail;

        public long PurchaseOrderDetailId { get; set; }

        public decimal? PreviousReceivedCost { get; set; }

        public decimal ExtendedCost
        {
            get
            {
                // With serial rows present, their costs are summed and a null cost counts as 0,
                // whatever QtyReceived is. For example, serial costs 10, null and 12 give 22. With
                // no serial rows, a cost of 4.50 and a quantity of 6 give 27.00.
                if (ReceivedSerialItems.Any())
                {
                    return ReceivedSerialItems.Sum(x => x.Cost ?? 0);
                }

                return ReceivedCost * QtyReceived;
            }
        }

        /// <summary>
        /// The received quantity is used once it is positive, otherwise the ordered quantity. For
        /// example, 10 ordered, 0 received and a cost of 2 give 20; after receiving 3 it gives 6.
        /// </summary>
        public decimal EstimatedExtension => (QtyReceived > 0 ? QtyReceived : QtyOrdered) * ReceivedCost;

        public decimal EstimatedCost { get; set; }

        public int QtyOrdered
        {
            get { return _qtyOrdered; }
            set
            {
                // Equal values return early, so no notifications are raised for them.
                if (_qtyOrdered == value)
                {
                    return;
                }

                _qtyOrdered = value;
                OnPropertyChanged(() => QtyOrdered);
                OnPropertyChanged(() => EstimatedExtension);
            }
        }
        private int _qtyOrdered;

        /// <summary>
        /// Takes the first active product vendor whose VendorId matches this item's VendorId, and
        /// gives an empty string when none matches.
        /// </summary>
        public string VendorPartNumber => this.Product.ProductVendors.FirstOrDefault(x => x.Active && x.VendorId == VendorId)?.VendorPartNumber ?? string.Empty;

        public int? QtyOnHand => this.Product.PhysicalQoH;

        public int? QtyReceivedSoFarDisplay
        {
            get { return _qtyReceivedSofarDisplay; }
            set
            {
                if (_qtyReceivedSofarDisplay == value)
                {
                    return;
                }

                _qtyReceivedSofarDisplay = value;
                OnPropertyChanged(() => QtyReceivedSoFarDisplay);
                OnPropertyChanged(() => QtyReceivedSoFarDisplay);
            }
        }

        private int? _qtyReceivedSofarDisplay;
        public int PrevQuantityReceived { get; set; }
        public bool ShouldPrintLabel
        {
            get { return _shouldPrintLabel; }
            set
            {
                _shouldPrintLabel = value;
                OnPropertyChanged(() => ShouldPrintLabel);
            }
        }
        private bool _shouldPrintLabel;
        /// <summary>
        /// ReceivedCost reads and writes the inherited Cost. The setter stores the value, pushes it
        /// to the synchronized serial rows, recomputes gross profit, and then notifies the cost and
        /// every value that multiplies it.
        /// </summary>
        public decimal ReceivedCost
        {
            get
            {
                return Cost;
            }
            set
            {
                Cost = value;
                CostSynchronizer.Synchonize();
                UpdateGrossProfit("ReceivedCost");
                OnPropertyChanged(() => ReceivedCost);
                OnPropertyChanged("UnitCostWarning");
                OnPropertyChanged(() => ExtendedCost);
                OnPropertyChanged(() => EstimatedExtension);
			}
        }

        public bool IsMultistoreTransferOut { get; set; }
        public bool IsManufacturingBoundBook { get; set; }

        public decimal? LastCost
        {
            // Only a stored value of exactly 0 falls back to the product's last cost. A null value
            // stays null, because null == 0 is false. So null gives null, 0 gives
            // Product.LastCost, and 5 gives 5.
            get { return _lastCost == 0 ? this.Product.LastCost : _lastCost; }
            set
            {
                _lastCost = value;
                OnPropertyChanged(() => LastCost);
            }
        }

        private decimal? _lastCost;

        

        public DateTime? ReceivedDate
        {
            get { return _receivedDate; }
            set
            {
                _receivedDate = value;
                OnPropertyChanged(() => ReceivedDate);
            }
        }
        private DateTime? _receivedDate;
        public int QtyReceived
        {
            get
            {
                return _qtyReceived;
            }
            // There is no equality check here, so every assignment renotifies the two extensions
            // that multiply the quantity.
            set
            {
                _qtyReceived = value;

                OnPropertyChanged(() => QtyReceived);
                OnPropertyChanged(() => ExtendedCost);
                OnPropertyChanged(() => EstimatedExtension);
			}
        }

        private int _qtyReceived;

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        private bool _isSelected;

        public bool IsDuplicateRow
        {
            get { return _isDuplicateRow; }
            set
            {
                _isDuplicateRow = value;
                OnPropertyChanged("IsDuplicateRow");
            }
        }
        private bool _isDuplicateRow;

        #endregion

        /// <summary>
        /// Raises change for selection and for both customer summaries, then cascades to each
        /// serial row so that their customer lists refresh too.
        /// </summary>
        public void RefreshSpecialOrderCustomers()
        {
            OnPropertyChanged("IsSelected");
            OnPropertyChanged("SpecialOrderCustomers");
            OnPropertyChanged("CustomerNameListSummary");
            OnPropertyChanged("CustomerNameListSummaryComplete");

            foreach (var serialItem in ReceivedSerialItems)
            {
				serialItem.RefreshSpecialOrderCustomers();
            }
        }
        /// <summary>
        /// The backing list keeps insertion order; sorting happens only when it is read.
        /// </summary>
        private ObservableCollection<SpecialOrderCustomer> _specialOrderCustomers = new ObservableCollection<SpecialOrderCustomer>();

        public ObservableCollection<SpecialOrderCustomer> SpecialOrderCustomers
        {
            get
            {
                // Each read returns a new copy sorted by SpecialOrderDate. Adding to or removing
                // from the returned collection does not change the stored list.
                return new ObservableCollection<SpecialOrderCustomer>(_specialOrderCustomers.OrderBy(customer => customer.SpecialOrderDate).ToList());
            }
            set
            {
                // The given collection is stored as is, and each customer is linked back to this
                // item.
                _specialOrderCustomers = value;

                foreach (var customer in _specialOrderCustomers)
                {
                    customer.ReceivedItem = this;
                }

                OnPropertyChanged("SpecialOrderCustomers");
            }
        }

        public string CustomerNameListSummary
        {
            get
            {
                // Before anything is received, the summary is a single name. It is the first name
                // whose PurchaseOrderDetailId matches when this line has one, otherwise the
                // earliest-dated non-blank name. It can be null when nothing matches.
                if (this.QtyReceived == 0)
                {
                    if (this.PurchaseOrderDetailId > 0)
                    {
                        return SpecialOrderCustomers.Where(customer => customer.PurchaseOrderDetailId == this.PurchaseOrderDetailId).Select(customer => customer.CustomerName).Distinct().Take(1).FirstOrDefault();
                    }
                    else
                    {
                        return SpecialOrderCustomers.Where(customer => !string.IsNullOrWhiteSpace(customer.CustomerName)).OrderBy(customer => customer.SpecialOrderDate).Select(customer => customer.CustomerName).Distinct().Take(1).FirstOrDefault();
                    }
                }

                string[] customerNameList = null;

                // Selected, non-blank names are gathered from all serial rows' customers, earliest
                // date first and without duplicates. A firearm or serialized item with no serial
                // rows leaves the list null, which yields "N/A".
                if (this.ReceivedSerialItems.Any())
                {
                    customerNameList = this.ReceivedSerialItems.SelectMany(rsi => rsi.SpecialOrderCustomers)
                        .Where(customer => !string.IsNullOrWhiteSpace(customer.CustomerName) && customer.IsSelected).OrderBy(customer => customer.SpecialOrderDate)
                        .Select(customer => customer.CustomerName).Distinct().ToArray();
                }
                else if (IsSerializedIconVisible == false)
                {
                    customerNameList = SpecialOrderCustomers.Where(customer => !string.IsNullOrWhiteSpace(customer.CustomerName) && customer.IsSelected)
                        .OrderBy(customer => customer.SpecialOrderDate)
                        .Select(customer => customer.CustomerName).Distinct().ToArray();
                }
                
                if (this.QtyReceived == 0)
                {
                    customerNameList = SpecialOrderCustomers.Where(customer => !string.IsNullOrWhiteSpace(customer.CustomerName)).OrderBy(customer => customer.SpecialOrderDate)
                        .Select(customer => customer.CustomerName).Distinct().Take(1).ToArray();
                }

                if (customerNameList == null || !customerNameList.Any())
                {
                    return "N/A";
                }

                var format = string.Empty;

                // The count excluding the first name fills {1}. For example, names A, B, C and D
                // give "A + 3 others", two names give "A + 1 other", and one name gives just "A".
                if (customerNameList.Count() > 2)
                {
                    format = "{0} + {1} others";
                }
                else if (customerNameList.Count() == 2)
                {
                    format = "{0} + 1 other";
                }
                else
                {
                    format = "{0}";
                }

                return string.Format(format, customerNameList.FirstOrDefault(), customerNameList.Count() - 1);
            }
        }

        public string CustomerNameListSummaryComplete
        {
            get
            {
                // Uses the same single-name rule as CustomerNameListSummary when nothing has been
                // received yet.
                if (this.QtyReceived == 0)
                {
                    if (this.PurchaseOrderDetailId > 0)
                    {
                        return SpecialOrderCustomers.Where(customer => customer.PurchaseOrderDetailId == this.PurchaseOrderDetailId).Select(customer => customer.CustomerName).Distinct().Take(1).FirstOrDefault();
                    }
                    else
                    {
                        return SpecialOrderCustomers.Where(customer => !string.IsNullOrWhiteSpace(customer.CustomerName)).OrderBy(customer => customer.SpecialOrderDate).Select(customer => customer.CustomerName).Distinct().Take(1).FirstOrDefault();
                    }
                }

                // Returns every selected name, comma-joined in date order, instead of a short
                // summary.
                if (this.ReceivedSerialItems.Any())
                {
                    var customerNameList = this.ReceivedSerialItems.SelectMany(rsi => rsi.SpecialOrderCustomers)
                        .Where(customer => !string.IsNullOrWhiteSpace(customer.CustomerName) && customer.IsSelected).OrderBy(customer => customer.SpecialOrderDate)
                        .Select(customer => customer.CustomerName).Distinct().ToArray();

                    return string.Join(", ", customerNameList);
                }

                if (IsSerializedIconVisible == false)
                {
                    var customerNameList = SpecialOrderCustomers.Where(customer => !string.IsNullOrWhiteSpace(customer.CustomerName) && customer.IsSelected)
                        .OrderBy(customer => customer.SpecialOrderDate)
                        .Select(customer => customer.CustomerName).Distinct().ToArray();

                    return string.Join(", ", customerNameList);
                }

                // A serialized or firearm item with no serial rows gives an empty string here,
                // where the short summary gives "N/A".
                return "";
            }
        }

        public bool SerialItemsHaveDifferentCost
        {
            get
            {
                return _serialItemsHaveDifferentCost;
            }
            set
            {
                _serialItemsHaveDifferentCost = value;
                OnPropertyChanged("SerialItemsHaveDifferentCost");
            }
        }
        private bool _serialItemsHaveDifferentCost;
        private Product _product;

        /// <summary>
        /// The validator fills these lists through the indexer, so IsValid reflects only the errors
        /// gathered by the indexer calls made so far.
        /// </summary>
        private readonly List<string> Warnings = new List<string>();
        private readonly List<string> Errors = new List<string>();

        public long VendorId { get; set; }

        public void SerialItemChangedCost()
        {
            // Assigning Cost directly skips the Synchonize call in the ReceivedCost setter, so a
            // cost pulled from the serial rows is not pushed back out to them. The dependent
            // values are then notified and gross profit is recomputed.
            Cost = CostSynchronizer.GetParentCost();
            
            OnPropertyChanged("SerialItemsHaveDifferentCost");
            OnPropertyChanged("ExtendedCost");
            OnPropertyChanged("EstimatedExtension");
			OnPropertyChanged("ReceivedCost");
            UpdateGrossProfit("Cost");
            OnPropertyChanged("GrossProfitPercentForUI");
		}

        public void SetCost(ReceivedItemModel model, PurchaseOrderDetailModel pod)
        {
            // Items with serial rows keep the cost derived from those rows. Otherwise the cost
            // falls back from the model's received cost to the order line's estimated cost, then
            // to 0. For example, null and 7.25 give 7.25. The value goes through the ReceivedCost
            // setter, so syncing and gross profit follow.
            if (!ReceivedSerialItems.Any())
            {
                ReceivedCost = model.ReceivedCost ?? pod.EstimatedCost ?? 0;
            }
        }

        public override bool IsValid => !Errors.Any();

        /// <summary>
        /// Each column lookup asks ReceivingItemsValidator for that column's error, passing the
        /// shared Errors and Warnings lists.
        /// </summary>
        public override string this[string columnName] => ReceivingItemsValidator.GetError(columnName, this, Errors, Warnings);

        /// <summary>
        /// Registers the serial row with the synchronizer so that later ReceivedCost changes reach
        /// it.
        /// </summary>
        public void AddCostSynchronizedItem(ReceivedSerialItem receivedSerialItem)
        {
            CostSynchronizer.AddCostSynchronizedItem(receivedSerialItem);
        }

        /// <summary>
        /// Unregisters the row, so that cost pushes from this item no longer reach it.
        /// </summary>
        public void RemoveCostSynchronizedItem(ReceivedSerialItem firearm)
        {
            CostSynchronizer.RemoveCostSynchronizedItem(firearm);
        }
    }
}
