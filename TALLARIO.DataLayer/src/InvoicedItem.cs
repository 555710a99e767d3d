/*
 * Holds one invoiced line of a vendor invoice: quantity, unit cost, an optional discount as either
 * an amount or a percent, and shipping, linked to the purchase order details it covers. It derives
 * extended cost, gross profit and profit percent from these fields, and the profit figures read
 * the product price through the first linked purchase order detail. Discount text the user types
 * goes through DiscountPercentOrAmount, which parses it into exactly one of the two numeric
 * discount fields. The indexer validates input for a bound grid, and ConvertToModel,
 * ConvertToEntity and UpdateEntity copy values to and from InvoiceItemModel.
 */
namespace TALLARIO.DataLayer
{
    using TALLARIO.DataLayer.Interfaces;
    using AxisBusinessService.Model.DataModels;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Represents invoiced items for the Invoice App.
    /// </summary>
    public class InvoicedItem : DataLayerBase, INotifyPropertyChanged, IDataErrorInfo, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Backing fields for the stored columns; every wrapping setter raises PropertyChanged on
        /// each assignment, even when the value does not change.
        /// </summary>
        private long _InvoicedItemID;
        private int _CompanyID;
        private int _StoreID;
        private long _VendorInvoiceID;
        private int _QtyInvoiced;
        /// <summary>
        /// The percent is kept as a fraction: ExtCost multiplies by (1 - value) and the display
        /// format adds "%", so 0.15 means 15%.
        /// </summary>
        private decimal? _InvoiceDiscountPercent;
        private decimal? _InvoiceDiscountAmount;
        private decimal? _InvoiceAdjustedCost;
        private decimal? _InvoiceCost;
        private string _UpdateMachineName = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private bool _Active;
        private decimal? _ShippingCost;
        private decimal? _PriceAdjustment;
        private VendorInvoice _VendorInvoice;
        private ICollection<PurchaseOrderDetail> _PurchaseOrderDetails;

        private bool _hasException;
        /// <summary>
        /// Raw discount text, as typed or as last formatted from the numeric fields, kept apart
        /// from them so the user's own input can be shown back unchanged.
        /// </summary>
        private string _DiscountPercentOrAmount = null;

        /// <summary>
        /// Starts at 0, and unlike the other fields its setter raises a change event only when the
        /// value really differs.
        /// </summary>
        private int _qtyInvoicedElsewhere = 0;
        private bool _shouldPrintLabel = false;

        public event PropertyChangedEventHandler PropertyChanged;

        public InvoicedItem()
        {
        }

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public long InvoicedItemID
        {
            get
            {
                return _InvoicedItemID;
            }

            set
            {
                _InvoicedItemID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoicedItemID"));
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

        public long VendorInvoiceID
        {
            get
            {
                return _VendorInvoiceID;
            }

            set
            {
                _VendorInvoiceID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorInvoiceID"));
            }
        }

        public int QtyInvoiced
        {
            get
            {
                return _QtyInvoiced;
            }

            set
            {
                _QtyInvoiced = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QtyInvoiced"));
            }
        }

        public decimal? InvoiceDiscountPercent
        {
            get
            {
                return _InvoiceDiscountPercent;
            }

            set
            {
                _InvoiceDiscountPercent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceDiscountPercent"));
            }
        }

        public decimal? InvoiceDiscountAmount
        {
            get
            {
                return _InvoiceDiscountAmount;
            }

            set
            {
                _InvoiceDiscountAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceDiscountAmount"));
            }
        }

        public decimal? InvoiceAdjustedCost
        {
            get
            {
                return _InvoiceAdjustedCost;
            }

            set
            {
                _InvoiceAdjustedCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceAdjustedCost"));
            }
        }

        public decimal? InvoiceCost
        {
            get
            {
                return _InvoiceCost;
            }

            set
            {
                _InvoiceCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InvoiceCost"));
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

        public string UpdateMachineName
        {
            get
            {
                return _UpdateMachineName;
            }

            set
            {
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

        public decimal? ShippingCost
        {
            get
            {
                return _ShippingCost;
            }

            set
            {
                _ShippingCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShippingCost"));
            }
        }

        public decimal? PriceAdjustment
        {
            get
            {
                return _PriceAdjustment;
            }

            set
            {
                _PriceAdjustment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PriceAdjustment"));
            }
        }

        public virtual VendorInvoice VendorInvoice
        {
            get
            {
                return _VendorInvoice;
            }

            set
            {
                _VendorInvoice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorInvoice"));
            }
        }

        /// <summary>
        /// Creates an empty HashSet on first read so callers never get null; the Product property
        /// depends on this collection having at least one element.
        /// </summary>
        public virtual ICollection<PurchaseOrderDetail> PurchaseOrderDetails
        {
            get
            {
                if (_PurchaseOrderDetails == null)
                {
                    _PurchaseOrderDetails = new HashSet<PurchaseOrderDetail>();
                }

                return _PurchaseOrderDetails;
            }

            set
            {
                _PurchaseOrderDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetails"));
            }
        }

        /// <summary>
        /// Same body as the private OnPropertyChanged, but public, so the UI-only properties below
        /// and outside code can raise notifications for this item.
        /// </summary>
        public void NotifyPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public bool HasException
        {
            get
            {
                return _hasException;
            }

            set
            {
                _hasException = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs("HasException"));
            }
        }

        /// <summary>
        /// Shares _QtyInvoiced with QtyInvoiced, so writing either one changes both, yet each
        /// setter raises only its own property name and bindings on the other name are not told.
        /// </summary>
        public int QtyInvoicedUserField
        {
            get
            {
                return _QtyInvoiced;
            }

            set
            {
                _QtyInvoiced = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs("QtyInvoicedUserField"));
            }
        }

        public string DiscountPercentOrAmount
        {
            get
            {
                // Lookup order: the stored text if it is non-empty, then the amount, then the
                // percent; when neither numeric field is set the result is string.Empty.
                string retv = string.Empty;
                // If the string has been set and it's not empty, use it.
                if (!string.IsNullOrEmpty(_DiscountPercentOrAmount))
                {
                    retv = _DiscountPercentOrAmount;
                }
                else if (InvoiceDiscountAmount != null)
                {
                    // Set it based on DB value.
                    retv = _DiscountPercentOrAmount = InvoiceDiscountAmount.Value.ToString("#.##");
                }
                else if (InvoiceDiscountPercent != null)
                {
                    // The "%" format multiplies by 100, so a stored 0.15 reads "15%". Both
                    // branches cache the formatted text, so later direct writes to the numeric
                    // fields do not change what this getter returns until the setter replaces the
                    // text.
                    retv = _DiscountPercentOrAmount = InvoiceDiscountPercent.Value.ToString("#.##%");
                }

                return retv;
            }

            set
            {
                // Set the string to the raw user input
                _DiscountPercentOrAmount = value;
                // Decode it and set the correct numeric DB field.
                // Clear any prior values.
                InvoiceDiscountAmount = null;
                // Both numeric fields are cleared first, so blank or unparsable input leaves them
                // null while the raw text stays in place for display and validation.
                InvoiceDiscountPercent = null;

                decimal discount;
                bool isPercent;
                // The parse result decides which single field receives the value, so this setter
                // never leaves both the amount and the percent set.
                if (!string.IsNullOrWhiteSpace(_DiscountPercentOrAmount) && DiscountAmountOrPercent.Parse(out discount, out isPercent, _DiscountPercentOrAmount))
                {
                    if (isPercent)
                    {
                        InvoiceDiscountPercent = discount;
                    }
                    else
                    {
                        InvoiceDiscountAmount = discount;
                    }
                }

                OnPropertyChanged(new PropertyChangedEventArgs("DiscountPercentOrAmount"));
            }
        }

        /// <summary>
        /// Gets the combined cost for all the items on this subinvoice.
        /// </summary>
        public decimal ExtCost
        {
            get
            {
                // Example: 4 units at 12.50 give 50.00 before any discount.
                decimal retv = this.QtyInvoiced * this.NetUnitCost;

                // Apply discount, prefer amount over percent, should never have both.
                if (InvoiceDiscountAmount.HasValue)
                {
                    // An amount discount comes off the whole line, not each unit: 50.00 less 5
                    // gives 45.00. The amount is checked first, so it wins when both fields are
                    // set.
                    retv -= InvoiceDiscountAmount.Value;
                }
                else if (InvoiceDiscountPercent.HasValue)
                {
                    // With a percent of 0.15, 50.00 becomes 0.85 * 50.00 = 42.50.
                    retv = (1.0m - this.InvoiceDiscountPercent.Value) * retv;
                    // Math.Round with no mode rounds midpoints to even. Only the percent branch is
                    // rounded; the amount branch keeps whatever scale the inputs had.
                    retv = Math.Round(retv, 2);
                }

                return retv;
            }
        }

        /// <summary>
        /// Gets the actual net cost per item on this subinvoice (i.e. net of discounts).
        /// </summary>
        public decimal NetUnitCost
        {
            // Returns InvoiceCost, or 0 when it is null. Neither the discounts nor
            // InvoiceAdjustedCost enter here; discounts are applied only in ExtCost.
            get
            {
                // InvoiceAdjusted is only for Invoice Calculations
                return this.InvoiceCost ?? 0.0m;
            }
        }

        /// <summary>
        /// Gets the value of gross profit.
        /// </summary>
        public decimal GrossProfit
        {
            get
            {
                decimal netUnitCost = this.NetUnitCost;
                // Example: price 20.00 and unit cost 15.00 give 5.00. The value goes through
                // Product, so it throws when the item has no purchase order details.
                return this.Product.Price - netUnitCost;
            }
        }

        protected Product Product
        {
            get
            {
                // First() throws InvalidOperationException on an empty collection, and a new item
                // starts with an empty set from the lazy getter. The detail's Product must also be
                // loaded, or the caller reading Price gets a NullReferenceException.
                return this.PurchaseOrderDetails.First().Product;
            }
        }

        /// <summary>
        /// Gets gross profit percentage on this purchase order detail.
        /// </summary>
        public decimal GP
        {
            get
            {
                decimal gp = 0.0M;
                if (this.InvoiceCost != null)
                {
                    // Example: price 20.00 and cost 15.00 give 0.25, returned as 25. A price of 0
                    // with a cost set leaves the result at 0.
                    if (this.Product.Price != 0.0M)
                    {
                        gp = (this.Product.Price - this.InvoiceCost.Value) / this.Product.Price;
                    }
                }
                else
                {
                    // With no cost entered the whole price counts as profit, so the result is 100.
                    gp = 1.0M;
                }

                return gp * 100.0M;
            }
        }

        #region IDataErrorInfo

        public string Error
        {
            get
            {
                // Only property names reach the indexer, so computed getters such as GP are never
                // run here. The DiscountPercentOrAmount check still runs that getter and may cache
                // formatted text, and a negative quantity is reported twice, once under each
                // quantity name.
                var errors = TypeDescriptor.GetProperties(this)
                    .Cast<PropertyDescriptor>()
                    .Select(prop => this[prop.Name])
                    .Where(propertyError => !string.IsNullOrEmpty(propertyError));

                return string.Join(", ", errors);
            }
        }

        public string this[string columnName]
        {
            get
            {
                string retv = null;
                // Only four names get checks; every other name returns null, which means the value
                // is valid.
                if (columnName == "DiscountPercentOrAmount")
                {
                    decimal discount;
                    bool isPercent;
                    if (!DiscountAmountOrPercent.Parse(out discount, out isPercent, this.DiscountPercentOrAmount))
                    {
                        retv = "Enter an amount or a percentage (e.g. 15%)";
                    }
                }
                else if (columnName == "QtyInvoiced")
                {
                    if (this.QtyInvoiced < 0)
                    {
                        retv = "Qty Invoiced must be zero or greater.";
                    }
                }
                else if (columnName == "InvoiceCost") {
                    // QtyInvoiced == 0 is an empty row, but still allow them to fill it out...
                    if (this.Active && this.QtyInvoiced != 0 && !this.InvoiceCost.HasValue) {
                        // Cost is required only on active rows with a nonzero quantity, so a row
                        // still at zero quantity can be left without a cost.
                        retv = "Unit Cost is required.";
                    }
                } else if (columnName == "QtyInvoicedUserField") {
                    if (this.QtyInvoiced < 0){
                        retv = "Qty Invoiced must be zero or greater.";
                    }
                }
                return retv;
            }
        }
        #endregion

        /// <summary>
        /// These plain auto-properties raise no change events; callers fill the Prev values from an
        /// earlier round before reading the derived quantity.
        /// </summary>
        public int PrevQtyInvoiced { get; set; }

        public decimal? PrevCostInvoiced { get; set; }

        public int LastQtyInvoiced { get; set; }

        public int QtyInvoicedInThisRound
        {
            get
            {
                // Example: 10 invoiced now and 6 before gives 4; the result is negative if the
                // quantity was lowered.
                return this.QtyInvoiced - this.PrevQtyInvoiced;
            }
        }

        public decimal PrevInvoiceAdjustedCost { get; set; }

        /// <summary>
        /// Qty Invoiced in the same vendor invoice but another subinvoice.
        /// </summary>
        public int QtyInvoicedElsewhere
        {
            get
            {
                return _qtyInvoicedElsewhere;
            }
            set
            {
                // Skipping equal values keeps a repeated write of the same number from raising an
                // event.
                if (value != _qtyInvoicedElsewhere)
                {
                    _qtyInvoicedElsewhere = value;
                    this.NotifyPropertyChanged(new PropertyChangedEventArgs("QtyInvoicedElsewhere"));
                }
            }
        }

        public int QtyInvoicedInThisScan { get; set; }

        public decimal NetInvoicedAmount { get; set; }

        public decimal InvoiceShippingShare { get; set; }

        public int QtyToPrint { get; set; }

        public bool ShouldPrintLabel
        {
            get
            {
                return _shouldPrintLabel;
            }
            set
            {
                _shouldPrintLabel = value;
                this.NotifyPropertyChanged(new PropertyChangedEventArgs("ShouldPrintLabel"));
            }
        }

        public InvoiceItemModel ConvertToModel()
        {
            // Copies IDs, quantity, costs, discounts, Active and shipping. CompanyID, StoreID,
            // PriceAdjustment and the audit fields are not carried over to the model.
            InvoiceItemModel model = new InvoiceItemModel();
            model.Id = this.InvoicedItemID;
            model.VendorInvoiceId = this.VendorInvoiceID;

            // Projects each linked detail to its ID; an item with no details yields an empty list.
            model.PurchaseOrderDetailIdList = this.PurchaseOrderDetails.Select(x => x.PurchaseOrderDetailID).ToList();
            model.QtyInvoiced = this.QtyInvoiced;
            model.InvoiceDiscountPercent = this.InvoiceDiscountPercent;
            model.InvoiceDiscountAmount = this.InvoiceDiscountAmount;
            model.InvoiceCost = this.InvoiceCost;
            model.InvoiceAdjustedCost = this.InvoiceAdjustedCost;
            model.Active = this.Active;
            model.ShippingCost = this.ShippingCost;
            return model;
        }

        public static InvoicedItem ConvertToEntity(InvoiceItemModel model)            
        {
            // Active and the detail links are not copied, so the new entity starts inactive with
            // an empty detail set. A null model throws NullReferenceException.
            return new InvoicedItem { QtyInvoiced = model.QtyInvoiced, ShippingCost = model.ShippingCost,
                VendorInvoiceID = model.VendorInvoiceId,
                InvoiceDiscountAmount = model.InvoiceDiscountAmount,
                InvoiceDiscountPercent = model.InvoiceDiscountPercent,
                InvoiceAdjustedCost = model.InvoiceAdjustedCost,
                InvoiceCost = model.InvoiceCost, _ShippingCost = model.ShippingCost,
                InvoicedItemID = model.Id

            };
        }
        public void UpdateEntity(InvoiceItemModel model ) {
            // Copies only the editable values; the item ID, VendorInvoiceID and any cached
            // discount text stay as they were, and each assignment raises its own change event.
            this.QtyInvoiced = model.QtyInvoiced;
            this.InvoiceDiscountPercent = model.InvoiceDiscountPercent;
            this.InvoiceDiscountAmount = model.InvoiceDiscountAmount;
            this.InvoiceCost = model.InvoiceCost;
            this.InvoiceAdjustedCost = model.InvoiceAdjustedCost;
            this.Active = model.Active;
            this.ShippingCost = model.ShippingCost;
        }
    }
}
