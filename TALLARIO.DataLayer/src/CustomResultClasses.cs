/*
 * Two plain record classes each hold one row of data: one for a transaction line with product,
 * price, date, store and company values, and one for a vendor's monetary totals with a store and
 * company. Neither has any logic. Each public property only reads or writes its own private
 * backing field, so a caller can fill an instance field by field in any order. String fields start
 * empty rather than null, value-type fields start at their defaults, and Nullable fields start
 * with no value.
 */
using System;

namespace TALLARIO.DataLayer {
    /// <summary>
    /// Price, PriceCharged and ExtPrice are stored independently and never combined here. Quantity
    /// and ExtPrice may have no value, so readers must check HasValue before using them.
    /// </summary>
    public class getSuspendedTransactions_Result {
        public string Name {
            get { return _Name; }
            set { _Name = value; }
        }
        public string ProductUPC {
            get { return _ProductUPC; }
            set { _ProductUPC = value; }
        }
        public decimal Price {
            get { return _Price; }
            set { _Price = value; }
        }
        public decimal PriceCharged {
            get { return _PriceCharged; }
            set { _PriceCharged = value; }
        }
        public Nullable<int> Quantity {
            get { return _Quantity; }
            set { _Quantity = value; }
        }
        public Nullable<decimal> ExtPrice {
            get { return _ExtPrice; }
            set { _ExtPrice = value; }
        }
        public string ShortDescription {
            get { return _ShortDescription; }
            set { _ShortDescription = value; }
        }
        public DateTime Date {
            get { return _Date; }
            set { _Date = value; }
        }
        public int StoreID {
            get { return _StoreID; }
            set { _StoreID = value; }
        }
        public string StoreName {
            get { return _StoreName; }
            set { _StoreName = value; }
        }
        public int CompanyID {
            get { return _CompanyID; }
            set { _CompanyID = value; }
        }

        /// <summary>
        /// A new instance reads "" for these strings, but the setters do no null check, so a caller
        /// can still store null.
        /// </summary>
        private string _Name = string.Empty;
        private string _ProductUPC = string.Empty;
        private decimal _Price;
        private decimal _PriceCharged;
        private Nullable<int> _Quantity;
        private Nullable<decimal> _ExtPrice;
        private string _ShortDescription = string.Empty;
        /// <summary>
        /// _Date defaults to DateTime.MinValue until set, so an unset date looks like a real date
        /// rather than a missing one.
        /// </summary>
        private DateTime _Date;
        private int _StoreID;
        private string _StoreName = string.Empty;
        private int _CompanyID;
    }
    /// <summary>
    /// Each period has its own total and a matching shipping figure. No value is computed from
    /// another, so whatever fills the object must supply every one.
    /// </summary>
    public class getVendorPurchase_Result {
        public string VendorName {
            get { return _VendorName; }
            set { _VendorName = value; }
        }
        public decimal MTDTotal {
            get { return _MTDTotal; }
            set { _MTDTotal = value; }
        }
        public decimal MTDShippingTotal {
            get { return _MTDShippingTotal; }
            set { _MTDShippingTotal = value; }
        }
        public decimal YTDTotal {
            get { return _YTDTotal; }
            set { _YTDTotal = value; }
        }
        public decimal YTDShippingTotal {
            get { return _YTDShippingTotal; }
            set { _YTDShippingTotal = value; }
        }
        public decimal PYTotals {
            get { return _PYTotals; }
            set { _PYTotals = value; }
        }
        public decimal PYShippingTotal {
            get { return _PYShippingTotal; }
            set { _PYShippingTotal = value; }
        }
        public decimal CustomTotals {
            get { return _CustomTotals; }
            set { _CustomTotals = value; }
        }
        public decimal CustomShippingTotal {
            get { return _CustomShippingTotal; }
            set { _CustomShippingTotal = value; }
        }
        public Nullable<DateTime> Date {
            get { return _Date; }
            set { _Date = value; }
        }
        public int CompanyStoreID {
            get { return _CompanyStoreID; }
            set { _CompanyStoreID = value; }
        }
        public string StoreName {
            get { return _StoreName; }
            set { _StoreName = value; }
        }
        public int CompanyID {
            get { return _CompanyID; }
            set { _CompanyID = value; }
        }

        private string _VendorName = string.Empty;
        /// <summary>
        /// Every decimal starts at zero, so an unset total cannot be told apart from a real zero
        /// total.
        /// </summary>
        private decimal _MTDTotal;
        private decimal _MTDShippingTotal;
        private decimal _YTDTotal;
        private decimal _YTDShippingTotal;
        private decimal _PYTotals;
        private decimal _PYShippingTotal;
        private decimal _CustomTotals;
        private decimal _CustomShippingTotal;
        /// <summary>
        /// Unlike _Date in the transaction class, this date starts null, so callers must handle the
        /// no-value case.
        /// </summary>
        private Nullable<DateTime> _Date;
        private int _CompanyStoreID;
        private string _StoreName = string.Empty;
        private int _CompanyID;
    }
}
