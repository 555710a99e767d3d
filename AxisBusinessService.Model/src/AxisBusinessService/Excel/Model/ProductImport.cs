/*
 * Holds one product row for import, filling blank cells with defaults and cutting descriptions to
 * fixed lengths as values are assigned. Setters on the flag and number columns replace a null or
 * empty string with a fixed default, and the two description setters truncate through
 * SubstringValue. Defaults apply only when a setter runs: a freshly constructed object keeps null
 * in each such field until something assigns it. The constructor sets the inherited
 * AdditionalProperties to an empty dictionary so it is non-null from the start.
 */
using AxisBusinessService.Model.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace AxisBusinessService.Excel.Model
{
    public class ProductImport : ImportAdditionalProperties
    {
        private string _active;
        private string _isSerializedNonFirearm;
        private string _isStockItem;
        private string _receiptDescription;
        private string _itemDescription;
        private string _isAutoOrder;
        private string _min;
        private string _max;
        private string _price;
        public ProductImport()
        {
            this.AdditionalProperties = new Dictionary<string, string>();
        }
        [Display(Order = 0)]
        public string Active
        {
            get
            {
                return this._active;
            }
            set
            {
                // Null or "" becomes "Y"; a whitespace value such as " " is kept as is, since
                // IsNullOrEmpty does not trim.
                this._active = string.IsNullOrEmpty(value) ? "Y" : value;
            }
        }
        [Display(Order = 1)]
        public string IsFirearm { get; set; }
        [Display(Order = 2)]
        public string IsSerializedNonFirearm
        {
            get
            {
                return this._isSerializedNonFirearm;
            }
            set
            {
                // Defaults to "N", unlike Active and IsStockItem, which default to "Y".
                this._isSerializedNonFirearm = string.IsNullOrEmpty(value) ? "N" : value;
            }
        }
        [Display(Order = 3)]
        public string IsStockItem
        {
            get
            {
                return this._isStockItem;
            }
            set
            {
                this._isStockItem = string.IsNullOrEmpty(value) ? "Y" : value;
            }
        }
        [Display(Order = 4)]
        public string UPC { get; set; }
        [Display(Order = 5)]
        public string ItemNumber { get; set; }
        [Display(Order = 6)]
        public string ManufacturerRefNumber { get; set; }
        [Display(Order = 7)]
        public string ReceiptDescription
        {
            get
            {
                return this._receiptDescription;
            }
            set
            {
                // Keeps at most 32 characters: a 40-character value is cut to its first 32, while
                // a 10-character value stays whole.
                this._receiptDescription = this.SubstringValue(value, 32);
            }
        }
        [Display(Order = 8)]
        public string ItemDescription
        {
            get
            {
                return this._itemDescription;
            }
            set
            {
                // Same rule with an 80-character limit.
                this._itemDescription = this.SubstringValue(value, 80);
            }
        }
        /// <summary>
        /// Returns null for null, "" for "" through Substring(0, 0), and otherwise the first
        /// min(length, value.Length) characters, so a value shorter than the limit never throws.
        /// </summary>
        private string SubstringValue(string value, int length)
        {
            if (value == null)
            {
                return null;
            }

            return value.Substring(0, Math.Min(length, value.Length));
        }
        [Display(Order = 9)]
        public string IsAutoOrder
        {
            get
            {
                return this._isAutoOrder;
            }
            set
            {
                this._isAutoOrder = string.IsNullOrEmpty(value) ? "N" : value;
            }
        }
        [Display(Order = 10)]
        public string Min
        {

            get
            {
                return this._min;
            }
            set
            {
                // Min, Max and Price default to the text "0" and remain strings, so a non-numeric
                // value such as "abc" is stored unchanged.
                this._min = string.IsNullOrEmpty(value) ? "0" : value;
            }
        }
        [Display(Order = 11)]
        public string Max
        {
            get
            {
                return this._max;
            }
            set
            {
                this._max = string.IsNullOrEmpty(value) ? "0" : value;
            }
        }
        [Display(Order = 12)]
        public string Price
        {
            get
            {
                return this._price;
            }
            set
            {
                this._price = string.IsNullOrEmpty(value) ? "0" : value;
            }
        }
        [Display(Order = 13)]
        public string QOH { get; set; }
        [Display(Order = 14)]
        public string AverageCost { get; set; }
        [Display(Order = 15)]
        public string LastCost { get; set; }
        [Display(Order = 16)]
        public string RegisterLookUpDescription { get; set; }
        [Display(Order = 17)]
        public string DepartmentAttribute { get; set; }
        [Display(Order = 18)]
        public string ItemAttribute { get; set; }
        [Display(Order = 19)]
        public string ManufacturerAttribute { get; set; }

        /// <summary>
        /// Has no Display attribute, so it is not among the ordered columns; it defaults to false.
        /// </summary>
        public bool IsAlreadyInDB { get; set; }
    }
}
