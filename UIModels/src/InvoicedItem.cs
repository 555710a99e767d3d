/*
 * A vendor invoice line built on GrossProfitItem, which feeds invoice cost, discount and shipping
 * into an extended cost. InvoiceCost has no field of its own and reads and writes the inherited
 * Cost, so setting it also runs the margin logic. A discount arrives as text, is parsed into
 * either a percent or an amount, and is applied in ExtCost. Validation delegates each property
 * name to ReceivingItemsValidator, which fills the shared Errors and Warnings lists. IsValid and
 * Error rebuild those lists by visiting every property, and only Errors decides validity.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using AxisBusinessService.Model.ModelValidators;
using Axis.Shared.Common.Helpers;
using System;

namespace UIModels
{
    public class InvoicedItem : GrossProfitItem, IValidatableInvoicedItem, IValidatableReceivingItem
    {
        /// <summary>
        /// Only this list is created here. PurchaseOrderNumberList and VendorOrderNumberList stay
        /// null until assigned.
        /// </summary>
        public InvoicedItem()
        {
            PurchaseOrderDetailIdList = new List<long>();
        }

        #region public properties

        public IList<long> PurchaseOrderDetailIdList { get; set; }

        public int QtyInvoiced
        {
            get { return _qtyInvoiced; }
            set
            {
                _qtyInvoiced = value;
                OnPropertyChanged("QtyInvoiced");
                OnPropertyChanged("ExtCost");
            }
        }

        public decimal? InvoiceDiscountPercent
        {
            get { return _invoiceDiscountPercent; }
            set
            {
                _invoiceDiscountPercent = value;
                OnPropertyChanged("InvoiceDiscountPercent");
            }
        }

        public decimal? InvoiceDiscountAmount
        {
            get { return _invoiceDiscountAmount; }
            set
            {
                _invoiceDiscountAmount = value;
                OnPropertyChanged("InvoiceDiscountAmount");
            }
        }

        public decimal? InvoiceAdjustedCost
        {
            get { return _invoiceAdjustedCost; }
            set
            {
                _invoiceAdjustedCost = value;
                OnPropertyChanged("InvoiceAdjustedCost");
            }
        }

        public decimal? InvoiceCost
        {
            get
            {
                // Always returns the non-null inherited Cost, so this nullable property never
                // reads as null.
                return Cost;
            }
            set
            {
                // A null assignment becomes a cost of 0, which the Cost setter then uses to
                // recompute the margin.
                Cost = value ?? 0;
                OnPropertyChanged("InvoiceCost");
                OnPropertyChanged("ExtCost");
                OnPropertyChanged("IsValid");
            }
        }

        public decimal? ShippingCost
        {
            get { return _shippingCost; }
            set
            {
                _shippingCost = value;
                OnPropertyChanged("ShippingCost");
                OnPropertyChanged("ExtCost");
            }
        }

        public string DiscountPercentOrAmount
        {
            get
            {
                // Order of precedence is the stored text first, then the amount, then the percent.
                // A formatted amount or percent is cached in the text field, for example an amount
                // of 5 gives "5" and a percent of 0.1 gives "10%". An amount of 0 formats with
                // "#.##" as an empty string, so it is formatted again on each read.
                var discount = string.Empty;
                if (!string.IsNullOrEmpty(_discountPercentOrAmount))
                    discount = _discountPercentOrAmount;
                else if (InvoiceDiscountAmount != null)
                    discount = InvoiceDiscountAmount != null
                        ? (_discountPercentOrAmount = (InvoiceDiscountAmount.Value).ToString("#.##"))
                        : string.Empty;
                else if (InvoiceDiscountPercent != null)
                    discount = InvoiceDiscountPercent != null
                        ? (_discountPercentOrAmount = (InvoiceDiscountPercent.Value).ToString("#.##%"))
                        : string.Empty;

                return discount;
            }
            set
            {
                // Both discounts are cleared before parsing, so at most one of them is set
                // afterwards. Blank or unparseable text leaves both null while the raw text is
                // still kept and returned by the getter.
                _discountPercentOrAmount = value;
                InvoiceDiscountAmount = null;
                InvoiceDiscountPercent = null;
                decimal val = 0;
                bool isPercent;

                if (!string.IsNullOrWhiteSpace(_discountPercentOrAmount))
                {
                    if (DiscountHelper.DiscountAmountOrPercent(out val, out isPercent, _discountPercentOrAmount))
                    {
                        if (isPercent)
                            InvoiceDiscountPercent = val;
                        else
                            InvoiceDiscountAmount = val;
                    }
                }

                OnPropertyChanged("DiscountPercentOrAmount");
                OnPropertyChanged("ExtCost");
            }
        }

        public decimal ExtCost
        {
            get
            {
                // Example: a quantity of 3 at 10.00 with a 0.1 percent discount and 5 shipping
                // gives 30, then 27.00, then 32.00. An amount discount is subtracted without
                // rounding and wins if both are somehow set. Shipping is added after the discount,
                // so it is never discounted.
                var extCost = QtyInvoiced*(InvoiceCost ?? 0);

                if (InvoiceDiscountAmount != null)
                    extCost -= (InvoiceDiscountAmount.Value);
                else if (InvoiceDiscountPercent != null)
                {
                    extCost = (1 - InvoiceDiscountPercent.Value)*extCost;
                    extCost = System.Math.Round(extCost, 2);
                }

                return extCost + (ShippingCost ?? 0);
            }
        }

        public int QtyInvoicedElsewhere
        {
            get { return _qtyInvoicedElsewhere; }
            set
            {
                // Raises a notification only when the value actually changes.
                if (value != _qtyInvoicedElsewhere)
                {
                    _qtyInvoicedElsewhere = value;
                    OnPropertyChanged("QtyInvoicedElsewhere");
                }
            }
        }

        public string UPC { get; set; }

        public string PurchaseOrderNumber
        {
            get
            {
                // Requires PurchaseOrderNumberList to have been assigned first, because the
                // constructor leaves it null. Entries are joined with ", ", for example ["A1",
                // "B2"] gives "A1, B2", and an empty list gives "".
                return !PurchaseOrderNumberList.Any()
                    ? ""
                    : PurchaseOrderNumberList.Aggregate((i, j) => i + ", " + j);
            }
        }

        public string VendorOrderNumber
        {
            get
            {
                // Same precondition and joining as PurchaseOrderNumber, applied to
                // VendorOrderNumberList.
                return !VendorOrderNumberList.Any()
                    ? ""
                    : VendorOrderNumberList.Aggregate((i, j) => i + ", " + j);
            }
        }

        public IList<string> PurchaseOrderNumberList { get; set; }

        public IList<string> VendorOrderNumberList { get; set; }

        public string ItemNumber { get; set; }

        public string ManufacturerReference { get; set; }

        public string VendorPartNumber { get; set; }

        public string ProductDescription { get; set; }

        public int QtyOrdered { get; set; }

        public int? QtyReceived { get; set; }

        public int? QtyReturned { get; set; }

        public decimal? LastCost { get; set; }

        public bool IsUnitCostZero
        {
            // Also true after InvoiceCost was set to null, since null is stored as a cost of 0.
            get { return InvoiceCost == 0; }
        }

        public bool IsUnitCostHigherThanLastCost
        {
            get
            {
                // A missing LastCost counts as 0, so any positive cost is reported as higher.
                return InvoiceCost > (LastCost ?? 0);
            }
        }

        public override string Error
        {
            get
            {
                // GetErrors repopulates both lists first. The warnings are then appended into
                // Errors, and each message is followed by a space, for example errors ["A"] and
                // warnings ["B"] give "A B ". Errors keeps the merged content until the next
                // GetErrors call clears it.
                GetErrors();
                var errorText = new StringBuilder();
                Errors.AddRange(Warnings);
                Errors.ForEach(e => errorText.Append(e).Append(" "));
                return errorText.ToString();
            }
        }

        public override bool IsValid
        {
            // Warnings do not affect the result, because only the Errors list returned by
            // GetErrors is tested.
            get { return !GetErrors().Any(); }
        }

        private List<string> GetErrors()
        {
            // Both lists are cleared first, so every validation pass starts fresh rather than
            // accumulating duplicates.
            Errors.Clear();
            Warnings.Clear();

            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this))
            {
                // The returned message is discarded. The call is made for its side effect of the
                // validator adding messages to the shared lists.
                var err = this[property.Name];
            }
            return Errors;
        }

        public override string this[string columnName]
        {
            // The instance's Errors and Warnings lists are passed in for the validator to fill as
            // it checks the named column.
            get { return ReceivingItemsValidator.GetError(columnName, this, Errors, Warnings); }
        }

        #endregion public properties

        #region private fields

        private int _qtyInvoiced;
        private decimal? _invoiceDiscountPercent;
        private decimal? _invoiceDiscountAmount;
        private decimal? _invoiceAdjustedCost;
        private decimal? _shippingCost;
        private string _discountPercentOrAmount;
        private int _qtyInvoicedElsewhere;
        /// <summary>
        /// Instance-level lists shared by the indexer, GetErrors, Error and IsValid, and rebuilt on
        /// each validation pass.
        /// </summary>
        private readonly List<string> Warnings = new List<string>();
        private readonly List<string> Errors = new List<string>();

        private bool _hasException;

        #endregion private fields

        #region added to support special order and return purchase order 
        public bool HasException
        {
            get
            {
                return _hasException;
            }
            set
            {
                _hasException = value;
                OnPropertyChanged("HasException");
            }
        }
        //Values have to be carried to VendorInvoiceDetails which an entity that is not carried across BS and UIModels
        //Adding this extra field to pass the data
        public long VendorInvoiceId
        {
            get;
            set;
        }
        /// <summary>
        /// Plain values with no notification, so changes to them are not announced to bound views.
        /// </summary>
        public int QtyToPrint { get; set; }
        public bool ShouldPrintLabel { get; set; }
        #endregion
    }
}
