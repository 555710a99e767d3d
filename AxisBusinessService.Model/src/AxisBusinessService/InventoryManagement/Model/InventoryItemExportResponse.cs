/*
 * Holds one inventory item for export with its flags, quantities, prices and descriptions in typed
 * form. Most flag and numeric properties accept nullable values but store non-nullable backing
 * fields, turning null into false or 0 in the setter, so their getters never return null. The full
 * constructor routes every value except Attributes through those setters, so the same coalescing
 * applies there. The parameterless constructor leaves fields at their defaults: false, 0, and null
 * for the strings and Attributes.
 */
using System.Collections.Generic;

namespace AxisBusinessService.InventoryManagement.Model
{
    public class InventoryItemExportResponse
    {
        /// <summary>
        /// Backing fields are non-nullable even where the property type is nullable, which is what
        /// lets the setters below replace null with a default.
        /// </summary>
        private bool _isActive;
        private bool _isFirearm;
        private bool _isStockItem;
        private bool _isSerializedNonFirearm;
        private string _UPC;
        private string _ItemNumber;
        private string _ManufacturerReferenceNumber;
        private string _RecieptDescription;
        private string _ItemDescription;
        private bool _isAutoOrder;
        private int _MinimumQuantity;
        private int _MaximumQuantity;
        private decimal _Price;
        private int _QuantityOnHand;
        private decimal _LastCost;
        private decimal _AverageCost;
        private string _RegisterLookupDescription;
        private Dictionary<string, string> _Attributes;

        public InventoryItemExportResponse() { }
        /// <summary>
        /// IsActive and IsFirearm are required bools, while the other flags and all numbers accept
        /// null and are coalesced by their setters; for example a null MinimumQuantity stores 0.
        /// </summary>
        public InventoryItemExportResponse(
            bool IsActive,
            bool IsFirearm,
            bool? IsStockItem,
            bool? IsSerializedNonFirearm,
            string UPC,
            string ItemNumber,
            string ManufacturerReferenceNumber,
            string RecieptDescription,
            string ItemDescription,
            bool? IsAutoOrder,
            int? MinimumQuantity,
            int? MaximumQuantity,
            decimal? Price,
            int? QuantityOnHand,
            decimal? LastCost,
            decimal? AverageCost,
            string RegisterLookupDescription,
            Dictionary<string, string> Attributes)
        {
            // The this. prefix is what targets the property: each parameter shares its property's
            // name, so a bare IsActive = IsActive would assign the parameter to itself and leave
            // the field false.
            this.IsActive = IsActive;
            this.IsFirearm = IsFirearm;
            this.IsStockItem = IsStockItem;
            this.IsSerializedNonFirearm = IsSerializedNonFirearm;
            this.UPC = UPC;
            this.ItemNumber = ItemNumber;
            this.ManufacturerReferenceNumber = ManufacturerReferenceNumber;
            this.RecieptDescription = RecieptDescription;
            this.ItemDescription = ItemDescription;
            this.IsAutoOrder = IsAutoOrder;
            this.MinimumQuantity = MinimumQuantity;
            this.MaximumQuantity = MaximumQuantity;
            this.Price = Price;
            this.QuantityOnHand = QuantityOnHand;
            this.LastCost = LastCost;
            this.AverageCost = AverageCost;
            this.RegisterLookupDescription = RegisterLookupDescription;
            // Stores the caller's dictionary reference, not a copy, so later changes to that
            // dictionary show through Attributes; a null argument leaves Attributes null.
            this._Attributes = Attributes;

        }
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                this._isActive = value;
            }
        }
        public bool IsFirearm
        {
            get
            {
                return _isFirearm;
            }
            set
            {
                this._isFirearm = value;
            }
        }
        public bool? IsStockItem
        {
            get
            {
                return this._isStockItem;
            }
            set
            {
                // Null becomes false, so the getter returns false rather than null;
                // IsSerializedNonFirearm and IsAutoOrder follow the same rule.
                this._isStockItem = value ?? false;
            }
        }
        public bool? IsSerializedNonFirearm
        {
            get
            {
                return this._isSerializedNonFirearm;
            }
            set
            {
                this._isSerializedNonFirearm = value ?? false;
            }
        }
        /// <summary>
        /// String properties pass values through unchanged, so null stays null.
        /// </summary>
        public string UPC
        {
            get
            {
                return _UPC;
            }
            set
            {
                this._UPC = value;
            }
        }
        public string ItemNumber
        {
            get
            {
                return _ItemNumber;
            }
            set
            {
                this._ItemNumber = value;
            }
        }
        public string ManufacturerReferenceNumber
        {
            get
            {
                return _ManufacturerReferenceNumber;
            }
            set
            {
                this._ManufacturerReferenceNumber = value;
            }
        }
        public string RecieptDescription
        {
            get
            {
                return _RecieptDescription;
            }
            set
            {
                this._RecieptDescription = value;
            }
        }
        public string ItemDescription
        {
            get
            {
                return _ItemDescription;
            }
            set
            {
                this._ItemDescription = value;
            }
        }
        public bool? IsAutoOrder
        {
            get
            {
                return this._isAutoOrder;
            }
            set
            {
                this._isAutoOrder = value ?? false;
            }
        }
        public int? MinimumQuantity
        {
            get
            {
                return this._MinimumQuantity;
            }
            set
            {
                // Null stores 0, so a missing minimum reads back as 0 and cannot be told apart
                // from an explicit 0; MaximumQuantity and QuantityOnHand work the same way.
                this._MinimumQuantity = value ?? 0;
            }
        }
        public int? MaximumQuantity
        {
            get
            {
                return this._MaximumQuantity;
            }
            set
            {
                this._MaximumQuantity = value ?? 0;
            }
        }
        public decimal? Price
        {
            get
            {
                return this._Price;
            }
            set
            {
                // Null stores 0m, so Price reads back as 0 rather than null; LastCost and
                // AverageCost follow the same rule.
                this._Price = (decimal)(value ?? 0);
            }
        }
        public int? QuantityOnHand
        {
            get
            {
                return this._QuantityOnHand;
            }
            set
            {
                this._QuantityOnHand = value ?? 0;
            }
        }
        public decimal? LastCost
        {
            get
            {
                return this._LastCost;
            }
            set
            {
                this._LastCost = value ?? 0;
            }
        }
        public decimal? AverageCost
        {
            get
            {
                return this._AverageCost;
            }
            set
            {
                this._AverageCost = value ?? 0;
            }
        }
        public string RegisterLookupDescription
        {
            get
            {
                return this._RegisterLookupDescription;
            }
            set
            {
                this._RegisterLookupDescription = value;
            }
        }
        public Dictionary<string, string> Attributes
        {
            get
            {
                return this._Attributes;
            }
            // Replaces the reference as given; null is accepted and is not turned into an empty
            // dictionary.
            set
            {
                this._Attributes = value;
            }
        }
    }
}
