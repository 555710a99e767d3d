/*
 * Holds one product of a company store: its UPC, descriptions, department, item and manufacturer,
 * prices and costs, stock figures (on hand, on order, committed), min/max levels and the flags
 * that tell firearms, cases, kits, serialized and reserved products apart. Every mapped setter
 * stores its value and raises PropertyChanged with the property's name; navigation collections
 * are created empty on first read. The update methods recount on-order, committed and last-sold
 * figures from the database through the given context, and the product takes part in store data
 * sync under its UPC.
 */
using AxisBaseEntityModel;
using Axis.Shared.Common.Helpers;
using AxisCommonModel.Product;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Linq;

    /// <summary>
    /// The store-specific and common fields listed in PropertiesToSync are the ones the data-sync
    /// message generators send; ProductUPC identifies the product in the other stores.
    /// </summary>
    public class Product : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore, IDataSyncEntity
    {
        /// <summary>
        /// Reserved product ids, stored in ReservedProductID.
        /// </summary>
        public enum EnumReservedProduct : byte
        {
            /// <summary>
            /// Each member's number is the value stored in ReservedProductID. IsGiftCard and
            /// IsDeposit cast GiftCard and Deposit to byte and compare, so renumbering a member
            /// changes which stored rows those properties recognise. Membership is not read
            /// anywhere in this class.
            /// </summary>
            Membership = 3,
            GiftCard = 4,
            Deposit = 6
        }

        #region EntityFramework Code First Fields

        /// <summary>
        /// Key of the product, held as a long. Each Update method filters database rows by it
        /// together with CompanyID and StoreID, and UpdateQuantityCommitted passes it as a
        /// stored-procedure parameter.
        /// </summary>
        private long _ProductID;
        /// <summary>
        /// Company and store scope. Every query in this class filters on both alongside the product
        /// key or UPC, so rows with the same product id or UPC in another company or store are
        /// never counted or returned.
        /// </summary>
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// The string fields start as empty strings, so a new product reads "" rather than null
        /// until a setter assigns null. ProductUPC is also the sync key and the lookup key of
        /// GetProductWithUnitQuantity.
        /// </summary>
        private string _ProductUPC = string.Empty;
        private string _ItemNmbr = string.Empty;
        private string _ManufacturerReference = string.Empty;
        private string _ProductDescription = string.Empty;
        private string _ShortDescription = string.Empty;
        private string _ExtendedDescription = string.Empty;
        private int _DepartmentID;
        private int _ItemID;
        private int _ManufacturerID;
        /// <summary>
        /// Nullable keys: null means the product has no accounting category, no reserved role or no
        /// image. IsGiftCard and IsDeposit both read false while ReservedProductID is null.
        /// </summary>
        private Nullable<int> _AccountingCategoryID;
        private Nullable<int> _ReservedProductID;
        private Nullable<Guid> _ProductImageId;
        /// <summary>
        /// Price and WebPrice are both in the sync list, but only Price is copied into
        /// ProductModel. IsWebPriceRetailPrice is neither synced nor converted.
        /// </summary>
        private decimal _Price;
        private decimal _WebPrice;
        private bool _IsWebPriceRetailPrice;
        /// <summary>
        /// UpdateFirearmProductAvgCost rewrites AverageCost from firearm inventory costs, and
        /// UnitValueOnHand falls back to AverageCost when nothing is on hand. LastCost is only
        /// stored, synced and converted.
        /// </summary>
        private decimal _LastCost;
        private decimal _AverageCost;
        /// <summary>
        /// UnitValueOnHand divides this by PhysicalQoH. ValueOnHand is copied into ProductModel but
        /// is not in the sync list, while PhysicalQoH is.
        /// </summary>
        private decimal _ValueOnHand;
        private int _PhysicalQoH;
        /// <summary>
        /// QtyOnOrder and QtyOnOrderExcluded are written only by UpdateQuantityOnOrder, and
        /// QtyCommitted only by UpdateQuantityCommitted. All three are in the sync list, so the
        /// values a recount leaves behind are the ones the sync messages carry.
        /// </summary>
        private int _QtyOnOrder;
        private int _QtyOnOrderExcluded;
        private int _QtyCommitted;
        /// <summary>
        /// UnvoucheredQty and ManufacturerCommittedQty are not recounted by anything in this class;
        /// they are only stored and copied into ProductModel.
        /// </summary>
        private int _UnvoucheredQty;
        private int _ManufacturerCommittedQty;
        /// <summary>
        /// Copied into ProductModel as is. GetProductWithUnitQuantity takes units per case from
        /// CaseQuantity rows, not from this field, so the two can disagree.
        /// </summary>
        private int _UnitQtyInCase;
        /// <summary>
        /// MinLevel and MaxLevel are plain ints that are synced and converted. SuggestedMin and
        /// SuggestedMax are nullable and synced but not converted.
        /// </summary>
        private int _MinLevel;
        private int _MaxLevel;
        private Nullable<int> _SuggestedMin;
        private Nullable<int> _SuggestedMax;
        /// <summary>
        /// AdjustedMinMaxBy is in the sync list; LastMinMaxUpdateDateTime is not, so that time
        /// stays local to each store.
        /// </summary>
        private int _AdjustedMinMaxBy;
        private Nullable<DateTime> _LastMinMaxUpdateDateTime;
        /// <summary>
        /// EstimatedWeeklySalesUnits, QOHMIN and MAXQOH are decimals that are stored and raise
        /// change notices, but they are neither synced nor converted.
        /// </summary>
        private decimal _EstimatedWeeklySalesUnits;
        private decimal _QOHMIN;
        private decimal _MAXQOH;
        /// <summary>
        /// AutoOrder is a string rather than a flag and is in the sync list. Its empty default is
        /// what a new product carries until it is set.
        /// </summary>
        private string _AutoOrder = string.Empty;
        /// <summary>
        /// Nullable short that is in the sync list; null is kept distinct from zero.
        /// </summary>
        private Nullable<short> _AgeVerification;
        /// <summary>
        /// IsFirearm and IsStockItem are synced and converted. IsCase is converted and also steers
        /// GetProductWithUnitQuantity toward case conversion.
        /// </summary>
        private bool _IsFirearm;
        private bool _IsStockItem;
        private bool _IsCase;
        private bool _IsProductKit;
        /// <summary>
        /// Becomes ProductModel.IsSerialized. IsFirearm does not feed that flag.
        /// </summary>
        private bool _IsSerialNonFireArm;
        private bool _IsLicense;
        private bool _IsWeb;
        private bool _HasSerialTrack;
        private bool _HasFirearmInventory;
        /// <summary>
        /// Nullable flags. ConvertToModel compares each with true, so null and false both become
        /// false in the model.
        /// </summary>
        private Nullable<bool> _IsUserDefinedUPC;
        private Nullable<bool> _IsUserDefinedUPCActive;
        private bool _HideProductDetailsDialog;
        private string _VendorPartNumber = string.Empty;
        /// <summary>
        /// Null until UpdateLastSoldDate stamps it with the server time.
        /// </summary>
        private Nullable<DateTime> _LastSoldDateTime;
        /// <summary>
        /// Nullable and only stored here; no member of this class reads it.
        /// </summary>
        private Nullable<int> _OriginatingStoreId;
        /// <summary>
        /// Audit fields. Nothing in this class sets them, including the Update methods, so callers
        /// stamp them if needed.
        /// </summary>
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// Reference navigations stay null until loaded or assigned. ConvertToModel reads their
        /// Name through ?., so an unloaded one yields null names rather than an exception.
        /// </summary>
        private Department _DepartmentAttribute;
        private Item _ItemAttribute;
        private Manufacturer _ManufacturerAttribute;
        /// <summary>
        /// Collection backing fields start null; each getter creates an empty HashSet on first
        /// read.
        /// </summary>
        private ICollection<FirearmInventory> _FirearmInventories;
        private ICollection<InventoryGroupProduct> _InventoryGroupProducts;
        private ICollection<LaneProduct> _LaneProducts;
        private ICollection<LayawayDetail> _LayawayDetails;
        private ICollection<Membership> _Memberships;
        private ICollection<OutOfStock> _OutOfStock;
        private ICollection<ProductAttributeDescriptor> _ProductAttributeDescriptors;
        private ICollection<ProductHold> _ProductHolds;
        private ICollection<ProductKitDetail> _ProductKitDetails;
        private ICollection<ProductKitItem> _ProductKitItems;
        private ICollection<ProductPrice> _ProductPrices;
        private ICollection<ProductPricingSeasonDetail> _ProductPricingSeasonDetails;
        private ICollection<ProductPurchase> _ProductPurchases;
        private ICollection<ProductReturn> _ProductReturns;
        private ICollection<ProductStockAdjustment> _ProductStockAdjustments;
        private ICollection<ProductTax> _ProductTaxes;
        private ICollection<ProductVendor> _ProductVendors;
        private ICollection<PurchaseOrderDetail> _PurchaseOrderDetails;
        private ICollection<RangeClassType> _RangeClassTypes;
        private ICollection<SalesOrderDetail> _SalesOrderDetails;
        private ICollection<SerialTrack> _SerialTracks;
        private ICollection<SerialUPC> _SerialUPCs;
        private ICollection<SpecialOrderDetail> _SpecialOrderDetails;
        private ICollection<WorkOrderDetail> _WorkOrderDetails;
        /// <summary>
        /// Nullable foreign key of the Vendor navigation, unlike DepartmentID, ItemID and
        /// ManufacturerID, which are plain ints.
        /// </summary>
        private Nullable<int> _VendorID;
        private AccountingCategory _AccountingCategory;
        private Vendor _Vendor;
        private ICollection<AliasProduct> _AliasProducts;
        private ICollection<CentralizedPurchaseOrderDetail> _CentralizedPurchaseOrderDetails;
        private ICollection<DailySales> _DailySales;
        private ICollection<ExternalProduct> _ExternalProducts;
        private ICollection<ImageCategoryProduct> _ImageCategoryProducts;
        private ICollection<InventoryCount> _InventoryCounts;
        private ICollection<MembershipIncentiveProduct> _MembershipIncentiveProducts;
        /// <summary>
        /// Second ProductKitItem relation; it backs ProductKitItems1, while _ProductKitItems backs
        /// ProductKitItems.
        /// </summary>
        private ICollection<ProductKitItem> _ProductKitItems1;
        private ICollection<ProductLocation> _ProductLocations;
        private ICollection<ProductSell> _ProductSells;
        /// <summary>
        /// Second ProductSell relation, backing ProductSells1; the two sets hold different sides of
        /// the sell rows.
        /// </summary>
        private ICollection<ProductSell> _ProductSells1;
        private ICollection<QuantityItem> _QuantityItems;
        private ICollection<RangeOverage> _RangeOverages;
        private ICollection<RentalInventoryItem> _RentalInventoryItems;
        private ICollection<RollupProductDaily> _RollupProductDailies;
        private ICollection<SaleItem> _SaleItems;
        private ICollection<WeeklySales> _WeeklySales;

        #endregion

        /// <summary>
        /// Sets nothing beyond the field initialisers: strings are empty, numbers zero, nullables
        /// null and collections null until read.
        /// </summary>
        public Product() { }

        /// <summary>
        /// Raised by every setter in this class, the non-mapped ones included, once per assignment.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Without this check, invoking the delegate on a product nobody listens to would throw
            // a NullReferenceException.
            if (PropertyChanged != null)
            {
                // The sender is this product; handlers tell properties apart by e.PropertyName,
                // which is the literal string each setter passes.
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        /// <summary>
        /// The Update methods read ProductID, CompanyID and StoreID at call time, so changing them
        /// first redirects those queries to other rows.
        /// </summary>
        public long ProductID
        {
            get { return _ProductID; }
            // Like every setter in this class, this one raises PropertyChanged on each assignment,
            // even when the new value equals the old one.
            set { _ProductID = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductID")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        /// <summary>
        /// GetProductWithUnitQuantity matches UPCs by database string equality, so the database
        /// collation decides case sensitivity. Changing this value also changes the sync key value
        /// of the product.
        /// </summary>
        public string ProductUPC
        {
            get { return _ProductUPC; }
            set { _ProductUPC = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductUPC")); }
        }
        public string ItemNmbr
        {
            get { return _ItemNmbr; }
            set { _ItemNmbr = value; OnPropertyChanged(new PropertyChangedEventArgs("ItemNmbr")); }
        }
        public string ManufacturerReference
        {
            get { return _ManufacturerReference; }
            set { _ManufacturerReference = value; OnPropertyChanged(new PropertyChangedEventArgs("ManufacturerReference")); }
        }
        public string ProductDescription
        {
            get { return _ProductDescription; }
            set { _ProductDescription = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductDescription")); }
        }
        public string ShortDescription
        {
            get { return _ShortDescription; }
            set { _ShortDescription = value; OnPropertyChanged(new PropertyChangedEventArgs("ShortDescription")); }
        }
        public string ExtendedDescription
        {
            get { return _ExtendedDescription; }
            set { _ExtendedDescription = value; OnPropertyChanged(new PropertyChangedEventArgs("ExtendedDescription")); }
        }
        public int DepartmentID
        {
            get { return _DepartmentID; }
            set { _DepartmentID = value; OnPropertyChanged(new PropertyChangedEventArgs("DepartmentID")); }
        }
        public int ItemID
        {
            get { return _ItemID; }
            set { _ItemID = value; OnPropertyChanged(new PropertyChangedEventArgs("ItemID")); }
        }
        public int ManufacturerID
        {
            get { return _ManufacturerID; }
            set { _ManufacturerID = value; OnPropertyChanged(new PropertyChangedEventArgs("ManufacturerID")); }
        }
        public Nullable<int> AccountingCategoryID
        {
            get { return _AccountingCategoryID; }
            set { _AccountingCategoryID = value; OnPropertyChanged(new PropertyChangedEventArgs("AccountingCategoryID")); }
        }
        /// <summary>
        /// Null for an ordinary product; otherwise a reserved id (see EnumReservedProduct).
        /// </summary>
        public Nullable<int> ReservedProductID
        {
            get { return _ReservedProductID; }
            set { _ReservedProductID = value; OnPropertyChanged(new PropertyChangedEventArgs("ReservedProductID")); }
        }
        public Nullable<Guid> ProductImageId
        {
            get { return _ProductImageId; }
            set { _ProductImageId = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductImageId")); }
        }
        /// <summary>
        /// Copied unchanged into ProductModel.Price; nothing in this class derives it from cost or
        /// margin.
        /// </summary>
        public decimal Price
        {
            get { return _Price; }
            set { _Price = value; OnPropertyChanged(new PropertyChangedEventArgs("Price")); }
        }
        public decimal WebPrice
        {
            get { return _WebPrice; }
            set { _WebPrice = value; OnPropertyChanged(new PropertyChangedEventArgs("WebPrice")); }
        }
        public bool IsWebPriceRetailPrice
        {
            get { return _IsWebPriceRetailPrice; }
            set { _IsWebPriceRetailPrice = value; OnPropertyChanged(new PropertyChangedEventArgs("IsWebPriceRetailPrice")); }
        }
        public decimal LastCost
        {
            get { return _LastCost; }
            set { _LastCost = value; OnPropertyChanged(new PropertyChangedEventArgs("LastCost")); }
        }
        /// <summary>
        /// Written by UpdateFirearmProductAvgCost only when matching firearms exist; otherwise the
        /// existing value stays.
        /// </summary>
        public decimal AverageCost
        {
            get { return _AverageCost; }
            set { _AverageCost = value; OnPropertyChanged(new PropertyChangedEventArgs("AverageCost")); }
        }
        /// <summary>
        /// Total value of the stock on hand, read alongside PhysicalQoH and AverageCost.
        /// </summary>
        public decimal ValueOnHand
        {
            get { return _ValueOnHand; }
            set { _ValueOnHand = value; OnPropertyChanged(new PropertyChangedEventArgs("ValueOnHand")); }
        }
        /// <summary>
        /// Can be zero or negative as far as this class is concerned. UnitValueOnHand divides only
        /// when it is above zero.
        /// </summary>
        public int PhysicalQoH
        {
            get { return _PhysicalQoH; }
            set { _PhysicalQoH = value; OnPropertyChanged(new PropertyChangedEventArgs("PhysicalQoH")); }
        }
        /// <summary>
        /// UpdateQuantityOnOrder replaces this with a fresh total instead of adjusting it, so any
        /// earlier value is discarded.
        /// </summary>
        public int QtyOnOrder
        {
            get { return _QtyOnOrder; }
            set { _QtyOnOrder = value; OnPropertyChanged(new PropertyChangedEventArgs("QtyOnOrder")); }
        }
        /// <summary>
        /// Holds the on-order units of purchase orders flagged IgnoreQtyOnOrder; these never also
        /// count in QtyOnOrder.
        /// </summary>
        public int QtyOnOrderExcluded
        {
            get { return _QtyOnOrderExcluded; }
            set { _QtyOnOrderExcluded = value; OnPropertyChanged(new PropertyChangedEventArgs("QtyOnOrderExcluded")); }
        }
        /// <summary>
        /// UpdateQuantityCommitted sets this to zero when the stored procedure returns no row.
        /// </summary>
        public int QtyCommitted
        {
            get { return _QtyCommitted; }
            set { _QtyCommitted = value; OnPropertyChanged(new PropertyChangedEventArgs("QtyCommitted")); }
        }
        public int UnvoucheredQty
        {
            get { return _UnvoucheredQty; }
            set { _UnvoucheredQty = value; OnPropertyChanged(new PropertyChangedEventArgs("UnvoucheredQty")); }
        }
        public int ManufacturerCommittedQty
        {
            get { return _ManufacturerCommittedQty; }
            set { _ManufacturerCommittedQty = value; OnPropertyChanged(new PropertyChangedEventArgs("ManufacturerCommittedQty")); }
        }
        public int UnitQtyInCase
        {
            get { return _UnitQtyInCase; }
            set { _UnitQtyInCase = value; OnPropertyChanged(new PropertyChangedEventArgs("UnitQtyInCase")); }
        }
        public int MinLevel
        {
            get { return _MinLevel; }
            set { _MinLevel = value; OnPropertyChanged(new PropertyChangedEventArgs("MinLevel")); }
        }
        public int MaxLevel
        {
            get { return _MaxLevel; }
            set { _MaxLevel = value; OnPropertyChanged(new PropertyChangedEventArgs("MaxLevel")); }
        }
        public Nullable<int> SuggestedMin
        {
            get { return _SuggestedMin; }
            set { _SuggestedMin = value; OnPropertyChanged(new PropertyChangedEventArgs("SuggestedMin")); }
        }
        public Nullable<int> SuggestedMax
        {
            get { return _SuggestedMax; }
            set { _SuggestedMax = value; OnPropertyChanged(new PropertyChangedEventArgs("SuggestedMax")); }
        }
        public int AdjustedMinMaxBy
        {
            get { return _AdjustedMinMaxBy; }
            set { _AdjustedMinMaxBy = value; OnPropertyChanged(new PropertyChangedEventArgs("AdjustedMinMaxBy")); }
        }
        public Nullable<DateTime> LastMinMaxUpdateDateTime
        {
            get { return _LastMinMaxUpdateDateTime; }
            set { _LastMinMaxUpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("LastMinMaxUpdateDateTime")); }
        }
        public decimal EstimatedWeeklySalesUnits
        {
            get { return _EstimatedWeeklySalesUnits; }
            set { _EstimatedWeeklySalesUnits = value; OnPropertyChanged(new PropertyChangedEventArgs("EstimatedWeeklySalesUnits")); }
        }
        public decimal QOHMIN
        {
            get { return _QOHMIN; }
            set { _QOHMIN = value; OnPropertyChanged(new PropertyChangedEventArgs("QOHMIN")); }
        }
        public decimal MAXQOH
        {
            get { return _MAXQOH; }
            set { _MAXQOH = value; OnPropertyChanged(new PropertyChangedEventArgs("MAXQOH")); }
        }
        public string AutoOrder
        {
            get { return _AutoOrder; }
            set { _AutoOrder = value; OnPropertyChanged(new PropertyChangedEventArgs("AutoOrder")); }
        }
        public Nullable<short> AgeVerification
        {
            get { return _AgeVerification; }
            set { _AgeVerification = value; OnPropertyChanged(new PropertyChangedEventArgs("AgeVerification")); }
        }
        /// <summary>
        /// UpdateFirearmProductAvgCost does not check this flag; it averages whatever
        /// FirearmInventory rows match the product.
        /// </summary>
        public bool IsFirearm
        {
            get { return _IsFirearm; }
            set { _IsFirearm = value; OnPropertyChanged(new PropertyChangedEventArgs("IsFirearm")); }
        }
        public bool IsStockItem
        {
            get { return _IsStockItem; }
            set { _IsStockItem = value; OnPropertyChanged(new PropertyChangedEventArgs("IsStockItem")); }
        }
        /// <summary>
        /// Only when this is true does GetProductWithUnitQuantity look for an active case
        /// conversion for the UPC.
        /// </summary>
        public bool IsCase
        {
            get { return _IsCase; }
            set { _IsCase = value; OnPropertyChanged(new PropertyChangedEventArgs("IsCase")); }
        }
        public bool IsProductKit
        {
            get { return _IsProductKit; }
            set { _IsProductKit = value; OnPropertyChanged(new PropertyChangedEventArgs("IsProductKit")); }
        }
        /// <summary>
        /// Mapped to ProductModel.IsSerialized in ConvertToModel.
        /// </summary>
        public bool IsSerialNonFireArm
        {
            get { return _IsSerialNonFireArm; }
            set { _IsSerialNonFireArm = value; OnPropertyChanged(new PropertyChangedEventArgs("IsSerialNonFireArm")); }
        }
        public bool IsLicense
        {
            get { return _IsLicense; }
            set { _IsLicense = value; OnPropertyChanged(new PropertyChangedEventArgs("IsLicense")); }
        }
        public bool IsWeb
        {
            get { return _IsWeb; }
            set { _IsWeb = value; OnPropertyChanged(new PropertyChangedEventArgs("IsWeb")); }
        }
        public bool HasSerialTrack
        {
            get { return _HasSerialTrack; }
            set { _HasSerialTrack = value; OnPropertyChanged(new PropertyChangedEventArgs("HasSerialTrack")); }
        }
        public bool HasFirearmInventory
        {
            get { return _HasFirearmInventory; }
            set { _HasFirearmInventory = value; OnPropertyChanged(new PropertyChangedEventArgs("HasFirearmInventory")); }
        }
        /// <summary>
        /// Nullable. ConvertToModel treats null as false.
        /// </summary>
        public Nullable<bool> IsUserDefinedUPC
        {
            get { return _IsUserDefinedUPC; }
            set { _IsUserDefinedUPC = value; OnPropertyChanged(new PropertyChangedEventArgs("IsUserDefinedUPC")); }
        }
        public Nullable<bool> IsUserDefinedUPCActive
        {
            get { return _IsUserDefinedUPCActive; }
            set { _IsUserDefinedUPCActive = value; OnPropertyChanged(new PropertyChangedEventArgs("IsUserDefinedUPCActive")); }
        }
        public bool HideProductDetailsDialog
        {
            get { return _HideProductDetailsDialog; }
            set { _HideProductDetailsDialog = value; OnPropertyChanged(new PropertyChangedEventArgs("HideProductDetailsDialog")); }
        }
        public string VendorPartNumber
        {
            get { return _VendorPartNumber; }
            set { _VendorPartNumber = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorPartNumber")); }
        }
        /// <summary>
        /// Null until UpdateLastSoldDate runs. It is not in the sync list, so each store keeps its
        /// own value.
        /// </summary>
        public Nullable<DateTime> LastSoldDateTime
        {
            get { return _LastSoldDateTime; }
            set { _LastSoldDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("LastSoldDateTime")); }
        }
        public Nullable<int> OriginatingStoreId
        {
            get { return _OriginatingStoreId; }
            set { _OriginatingStoreId = value; OnPropertyChanged(new PropertyChangedEventArgs("OriginatingStoreId")); }
        }
        /// <summary>
        /// Not set by any method here; a save through the Update methods keeps whatever values were
        /// already held.
        /// </summary>
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        /// <summary>
        /// Synced and mapped to ProductModel.IsActive. GetProductWithUnitQuantity does not filter
        /// on it, so inactive products are returned too.
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        /// <summary>
        /// The department named by DepartmentID; Products on Department is the other side.
        /// </summary>
        public virtual Department DepartmentAttribute
        {
            get { return _DepartmentAttribute; }
            set { _DepartmentAttribute = value; OnPropertyChanged(new PropertyChangedEventArgs("DepartmentAttribute")); }
        }
        /// <summary>
        /// ConvertToModel copies its Name into both Item and ItemName, or null when this is not
        /// loaded.
        /// </summary>
        public virtual Item ItemAttribute
        {
            get { return _ItemAttribute; }
            set { _ItemAttribute = value; OnPropertyChanged(new PropertyChangedEventArgs("ItemAttribute")); }
        }
        /// <summary>
        /// Supplies only ProductModel.ManufacturerName. ProductModel.Manufacturer comes from
        /// ManufacturerReference instead.
        /// </summary>
        public virtual Manufacturer ManufacturerAttribute
        {
            get { return _ManufacturerAttribute; }
            set { _ManufacturerAttribute = value; OnPropertyChanged(new PropertyChangedEventArgs("ManufacturerAttribute")); }
        }
        /// <summary>
        /// Every collection property follows this pattern: the getter creates the set on first read
        /// without raising PropertyChanged, and the setter replaces the whole set.
        /// </summary>
        public virtual ICollection<FirearmInventory> FirearmInventories
        {
            get
            {
                // Assigning null through the setter raises a change notice, but the next read
                // replaces that null with a new empty set.
                if (_FirearmInventories == null)
                {
                    _FirearmInventories = new HashSet<FirearmInventory>();
                }
                return _FirearmInventories;
            }
            // Adding to or removing from the returned set raises nothing; only replacing the set
            // does.
            set { _FirearmInventories = value; OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventories")); }
        }
        public virtual ICollection<InventoryGroupProduct> InventoryGroupProducts
        {
            get
            {
                if (_InventoryGroupProducts == null)
                {
                    _InventoryGroupProducts = new HashSet<InventoryGroupProduct>();
                }
                return _InventoryGroupProducts;
            }
            set { _InventoryGroupProducts = value; OnPropertyChanged(new PropertyChangedEventArgs("InventoryGroupProducts")); }
        }
        public virtual ICollection<LaneProduct> LaneProducts
        {
            get
            {
                if (_LaneProducts == null)
                {
                    _LaneProducts = new HashSet<LaneProduct>();
                }
                return _LaneProducts;
            }
            set { _LaneProducts = value; OnPropertyChanged(new PropertyChangedEventArgs("LaneProducts")); }
        }
        public virtual ICollection<LayawayDetail> LayawayDetails
        {
            get
            {
                if (_LayawayDetails == null)
                {
                    _LayawayDetails = new HashSet<LayawayDetail>();
                }
                return _LayawayDetails;
            }
            set { _LayawayDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("LayawayDetails")); }
        }
        public virtual ICollection<Membership> Memberships
        {
            get
            {
                if (_Memberships == null)
                {
                    _Memberships = new HashSet<Membership>();
                }
                return _Memberships;
            }
            set { _Memberships = value; OnPropertyChanged(new PropertyChangedEventArgs("Memberships")); }
        }
        public virtual ICollection<OutOfStock> OutOfStock
        {
            get
            {
                if (_OutOfStock == null)
                {
                    _OutOfStock = new HashSet<OutOfStock>();
                }
                return _OutOfStock;
            }
            set { _OutOfStock = value; OnPropertyChanged(new PropertyChangedEventArgs("OutOfStock")); }
        }
        public virtual ICollection<ProductAttributeDescriptor> ProductAttributeDescriptors
        {
            get
            {
                if (_ProductAttributeDescriptors == null)
                {
                    _ProductAttributeDescriptors = new HashSet<ProductAttributeDescriptor>();
                }
                return _ProductAttributeDescriptors;
            }
            set { _ProductAttributeDescriptors = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductAttributeDescriptors")); }
        }
        public virtual ICollection<ProductHold> ProductHolds
        {
            get
            {
                if (_ProductHolds == null)
                {
                    _ProductHolds = new HashSet<ProductHold>();
                }
                return _ProductHolds;
            }
            set { _ProductHolds = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductHolds")); }
        }
        /// <summary>
        /// The kit lines sold, held or ordered with this product as the component.
        /// </summary>
        public virtual ICollection<ProductKitDetail> ProductKitDetails
        {
            get
            {
                if (_ProductKitDetails == null)
                {
                    _ProductKitDetails = new HashSet<ProductKitDetail>();
                }
                return _ProductKitDetails;
            }
            set { _ProductKitDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductKitDetails")); }
        }
        /// <summary>
        /// The items of this product when it is a kit, that is the ProductKitItem rows whose ProductKit is
        /// this product.
        /// </summary>
        public virtual ICollection<ProductKitItem> ProductKitItems
        {
            get
            {
                if (_ProductKitItems == null)
                {
                    _ProductKitItems = new HashSet<ProductKitItem>();
                }
                return _ProductKitItems;
            }
            set { _ProductKitItems = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductKitItems")); }
        }
        public virtual ICollection<ProductPrice> ProductPrices
        {
            get
            {
                if (_ProductPrices == null)
                {
                    _ProductPrices = new HashSet<ProductPrice>();
                }
                return _ProductPrices;
            }
            set { _ProductPrices = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductPrices")); }
        }
        public virtual ICollection<ProductPricingSeasonDetail> ProductPricingSeasonDetails
        {
            get
            {
                if (_ProductPricingSeasonDetails == null)
                {
                    _ProductPricingSeasonDetails = new HashSet<ProductPricingSeasonDetail>();
                }
                return _ProductPricingSeasonDetails;
            }
            set { _ProductPricingSeasonDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductPricingSeasonDetails")); }
        }
        public virtual ICollection<ProductPurchase> ProductPurchases
        {
            get
            {
                if (_ProductPurchases == null)
                {
                    _ProductPurchases = new HashSet<ProductPurchase>();
                }
                return _ProductPurchases;
            }
            set { _ProductPurchases = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchases")); }
        }
        public virtual ICollection<ProductReturn> ProductReturns
        {
            get
            {
                if (_ProductReturns == null)
                {
                    _ProductReturns = new HashSet<ProductReturn>();
                }
                return _ProductReturns;
            }
            set { _ProductReturns = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductReturns")); }
        }
        public virtual ICollection<ProductStockAdjustment> ProductStockAdjustments
        {
            get
            {
                if (_ProductStockAdjustments == null)
                {
                    _ProductStockAdjustments = new HashSet<ProductStockAdjustment>();
                }
                return _ProductStockAdjustments;
            }
            set { _ProductStockAdjustments = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductStockAdjustments")); }
        }
        /// <summary>
        /// ProductTaxRates reads this set; when the set is empty, ProductTaxRates returns an empty
        /// list.
        /// </summary>
        public virtual ICollection<ProductTax> ProductTaxes
        {
            get
            {
                if (_ProductTaxes == null)
                {
                    _ProductTaxes = new HashSet<ProductTax>();
                }
                return _ProductTaxes;
            }
            set { _ProductTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductTaxes")); }
        }
        /// <summary>
        /// ConvertToModel converts every element of this set, so the vendors must be loaded, or
        /// loadable, when a model is built.
        /// </summary>
        public virtual ICollection<ProductVendor> ProductVendors
        {
            get
            {
                if (_ProductVendors == null)
                {
                    _ProductVendors = new HashSet<ProductVendor>();
                }
                return _ProductVendors;
            }
            set { _ProductVendors = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductVendors")); }
        }
        /// <summary>
        /// UpdateQuantityOnOrder queries context.PurchaseOrderDetails, not this set, so lines added
        /// here but not yet saved are not counted.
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
            set { _PurchaseOrderDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetails")); }
        }
        public virtual ICollection<RangeClassType> RangeClassTypes
        {
            get
            {
                if (_RangeClassTypes == null)
                {
                    _RangeClassTypes = new HashSet<RangeClassType>();
                }
                return _RangeClassTypes;
            }
            set { _RangeClassTypes = value; OnPropertyChanged(new PropertyChangedEventArgs("RangeClassTypes")); }
        }
        public virtual ICollection<SalesOrderDetail> SalesOrderDetails
        {
            get
            {
                if (_SalesOrderDetails == null)
                {
                    _SalesOrderDetails = new HashSet<SalesOrderDetail>();
                }
                return _SalesOrderDetails;
            }
            set { _SalesOrderDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetails")); }
        }
        public virtual ICollection<SerialTrack> SerialTracks
        {
            get
            {
                if (_SerialTracks == null)
                {
                    _SerialTracks = new HashSet<SerialTrack>();
                }
                return _SerialTracks;
            }
            set { _SerialTracks = value; OnPropertyChanged(new PropertyChangedEventArgs("SerialTracks")); }
        }
        public virtual ICollection<SerialUPC> SerialUPCs
        {
            get
            {
                if (_SerialUPCs == null)
                {
                    _SerialUPCs = new HashSet<SerialUPC>();
                }
                return _SerialUPCs;
            }
            set { _SerialUPCs = value; OnPropertyChanged(new PropertyChangedEventArgs("SerialUPCs")); }
        }
        public virtual ICollection<SpecialOrderDetail> SpecialOrderDetails
        {
            get
            {
                if (_SpecialOrderDetails == null)
                {
                    _SpecialOrderDetails = new HashSet<SpecialOrderDetail>();
                }
                return _SpecialOrderDetails;
            }
            set { _SpecialOrderDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDetails")); }
        }
        public virtual ICollection<WorkOrderDetail> WorkOrderDetails
        {
            get
            {
                if (_WorkOrderDetails == null)
                {
                    _WorkOrderDetails = new HashSet<WorkOrderDetail>();
                }
                return _WorkOrderDetails;
            }
            set { _WorkOrderDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDetails")); }
        }
        /// <summary>
        /// Key of the Vendor navigation; null when no vendor is named.
        /// </summary>
        public Nullable<int> VendorID
        {
            get { return _VendorID; }
            set { _VendorID = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorID")); }
        }
        /// <summary>
        /// The accounting category named by AccountingCategoryID; Products on AccountingCategory is the other side.
        /// </summary>
        public virtual AccountingCategory AccountingCategory
        {
            get { return _AccountingCategory; }
            set { _AccountingCategory = value; OnPropertyChanged(new PropertyChangedEventArgs("AccountingCategory")); }
        }
        /// <summary>
        /// The vendor named by VendorID; Products on Vendor is the other side.
        /// </summary>
        public virtual Vendor Vendor
        {
            get { return _Vendor; }
            set { _Vendor = value; OnPropertyChanged(new PropertyChangedEventArgs("Vendor")); }
        }
        public virtual ICollection<AliasProduct> AliasProducts
        {
            get
            {
                if (_AliasProducts == null)
                {
                    _AliasProducts = new HashSet<AliasProduct>();
                }
                return _AliasProducts;
            }
            set { _AliasProducts = value; OnPropertyChanged(new PropertyChangedEventArgs("AliasProducts")); }
        }
        public virtual ICollection<CentralizedPurchaseOrderDetail> CentralizedPurchaseOrderDetails
        {
            get
            {
                if (_CentralizedPurchaseOrderDetails == null)
                {
                    _CentralizedPurchaseOrderDetails = new HashSet<CentralizedPurchaseOrderDetail>();
                }
                return _CentralizedPurchaseOrderDetails;
            }
            set { _CentralizedPurchaseOrderDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrderDetails")); }
        }
        public virtual ICollection<DailySales> DailySales
        {
            get
            {
                if (_DailySales == null)
                {
                    _DailySales = new HashSet<DailySales>();
                }
                return _DailySales;
            }
            set { _DailySales = value; OnPropertyChanged(new PropertyChangedEventArgs("DailySales")); }
        }
        public virtual ICollection<ExternalProduct> ExternalProducts
        {
            get
            {
                if (_ExternalProducts == null)
                {
                    _ExternalProducts = new HashSet<ExternalProduct>();
                }
                return _ExternalProducts;
            }
            set { _ExternalProducts = value; OnPropertyChanged(new PropertyChangedEventArgs("ExternalProducts")); }
        }
        public virtual ICollection<ImageCategoryProduct> ImageCategoryProducts
        {
            get
            {
                if (_ImageCategoryProducts == null)
                {
                    _ImageCategoryProducts = new HashSet<ImageCategoryProduct>();
                }
                return _ImageCategoryProducts;
            }
            set { _ImageCategoryProducts = value; OnPropertyChanged(new PropertyChangedEventArgs("ImageCategoryProducts")); }
        }
        public virtual ICollection<InventoryCount> InventoryCounts
        {
            get
            {
                if (_InventoryCounts == null)
                {
                    _InventoryCounts = new HashSet<InventoryCount>();
                }
                return _InventoryCounts;
            }
            set { _InventoryCounts = value; OnPropertyChanged(new PropertyChangedEventArgs("InventoryCounts")); }
        }
        public virtual ICollection<MembershipIncentiveProduct> MembershipIncentiveProducts
        {
            get
            {
                if (_MembershipIncentiveProducts == null)
                {
                    _MembershipIncentiveProducts = new HashSet<MembershipIncentiveProduct>();
                }
                return _MembershipIncentiveProducts;
            }
            set { _MembershipIncentiveProducts = value; OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentiveProducts")); }
        }
        /// <summary>
        /// Kit rows that hold this product as a component; ProductKitItems holds the rows of this product as a kit.
        /// </summary>
        public virtual ICollection<ProductKitItem> ProductKitItems1
        {
            get
            {
                if (_ProductKitItems1 == null)
                {
                    _ProductKitItems1 = new HashSet<ProductKitItem>();
                }
                return _ProductKitItems1;
            }
            set { _ProductKitItems1 = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductKitItems1")); }
        }
        public virtual ICollection<ProductLocation> ProductLocations
        {
            get
            {
                if (_ProductLocations == null)
                {
                    _ProductLocations = new HashSet<ProductLocation>();
                }
                return _ProductLocations;
            }
            set { _ProductLocations = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductLocations")); }
        }
        public virtual ICollection<ProductSell> ProductSells
        {
            get
            {
                if (_ProductSells == null)
                {
                    _ProductSells = new HashSet<ProductSell>();
                }
                return _ProductSells;
            }
            set { _ProductSells = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductSells")); }
        }
        /// <summary>
        /// Sell rows whose SellProductID names this product; ProductSells holds those whose ProductID does.
        /// </summary>
        public virtual ICollection<ProductSell> ProductSells1
        {
            get
            {
                if (_ProductSells1 == null)
                {
                    _ProductSells1 = new HashSet<ProductSell>();
                }
                return _ProductSells1;
            }
            set { _ProductSells1 = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductSells1")); }
        }
        public virtual ICollection<QuantityItem> QuantityItems
        {
            get
            {
                if (_QuantityItems == null)
                {
                    _QuantityItems = new HashSet<QuantityItem>();
                }
                return _QuantityItems;
            }
            set { _QuantityItems = value; OnPropertyChanged(new PropertyChangedEventArgs("QuantityItems")); }
        }
        public virtual ICollection<RangeOverage> RangeOverages
        {
            get
            {
                if (_RangeOverages == null)
                {
                    _RangeOverages = new HashSet<RangeOverage>();
                }
                return _RangeOverages;
            }
            set { _RangeOverages = value; OnPropertyChanged(new PropertyChangedEventArgs("RangeOverages")); }
        }
        public virtual ICollection<RentalInventoryItem> RentalInventoryItems
        {
            get
            {
                if (_RentalInventoryItems == null)
                {
                    _RentalInventoryItems = new HashSet<RentalInventoryItem>();
                }
                return _RentalInventoryItems;
            }
            set { _RentalInventoryItems = value; OnPropertyChanged(new PropertyChangedEventArgs("RentalInventoryItems")); }
        }
        public virtual ICollection<RollupProductDaily> RollupProductDailies
        {
            get
            {
                if (_RollupProductDailies == null)
                {
                    _RollupProductDailies = new HashSet<RollupProductDaily>();
                }
                return _RollupProductDailies;
            }
            set { _RollupProductDailies = value; OnPropertyChanged(new PropertyChangedEventArgs("RollupProductDailies")); }
        }
        public virtual ICollection<SaleItem> SaleItems
        {
            get
            {
                if (_SaleItems == null)
                {
                    _SaleItems = new HashSet<SaleItem>();
                }
                return _SaleItems;
            }
            set { _SaleItems = value; OnPropertyChanged(new PropertyChangedEventArgs("SaleItems")); }
        }
        public virtual ICollection<WeeklySales> WeeklySales
        {
            get
            {
                if (_WeeklySales == null)
                {
                    _WeeklySales = new HashSet<WeeklySales>();
                }
                return _WeeklySales;
            }
            set { _WeeklySales = value; OnPropertyChanged(new PropertyChangedEventArgs("WeeklySales")); }
        }
        #endregion

        #region Non EF Fields

        /// <summary>
        /// True for the product reserved for gift cards.
        /// </summary>
        public bool IsGiftCard
        {
            // ReservedProductID is int?; the byte operand is lifted, and a null id compares false.
            // For example, 4 gives true and null gives false.
            get { return ReservedProductID == (byte)EnumReservedProduct.GiftCard; }
        }

        /// <summary>
        /// True for the product reserved for deposits.
        /// </summary>
        public bool IsDeposit
        {
            // Same lifted comparison as IsGiftCard: 6 gives true, and null or any other id gives
            // false.
            get { return ReservedProductID == (byte)EnumReservedProduct.Deposit; }
        }

        /// <summary>
        /// Value on hand of one unit. With no stock on hand there is nothing to divide, and the
        /// average cost stands in; e.g. 100.00 over 40 units gives 2.50.
        /// </summary>
        public decimal UnitValueOnHand
        {
            // The quotient is not rounded; 100.00 over 3 gives a long repeating decimal. Zero or
            // negative stock, such as -2, falls back to AverageCost, which also avoids a
            // DivideByZeroException at zero.
            get { return PhysicalQoH > 0 ? ValueOnHand / PhysicalQoH : AverageCost; }
        }

        /// <summary>
        /// Rates of the product's active tax types that are valid right now, read on every call.
        /// A null StartDate counts as open in the past and a null EndDate as open in the future;
        /// StartDate is inclusive and EndDate exclusive.
        /// </summary>
        public List<TaxRate> ProductTaxRates
        {
            get
            {
                // The time is taken once, so every rate is compared against the same instant.
                // DateTime.Now is local time, so StartDate and EndDate are compared as local
                // times.
                var now = DateTime.Now;
                // A product-tax row that is inactive, has no tax type or points at an inactive tax
                // type contributes no rates, even active ones. For a rate with a null StartDate
                // and an EndDate of noon, a call at 11:00 includes it and a call at 12:00 does
                // not.
                return ProductTaxes.Where(t => t.Active && t.TaxType != null && t.TaxType.Active).SelectMany(t => t.TaxType.TaxRates).Where(tr => tr.Active && (tr.StartDate ?? DateTime.MinValue) <= now && (tr.EndDate ?? DateTime.MaxValue) > now).ToList();
            }
        }

        /// <summary>
        /// Not loaded by anything in this class; callers that pair case and unit products assign
        /// it.
        /// </summary>
        private Product _CaseProduct;
        /// <summary>
        /// The other side of a case/unit pair, set by the caller that looked it up.
        /// </summary>
        public Product CaseProduct
        {
            get { return _CaseProduct; }
            set { _CaseProduct = value; OnPropertyChanged(new PropertyChangedEventArgs("CaseProduct")); }
        }

        /// <summary>
        /// Set and read only through this property within this class; nothing here loads or saves
        /// it.
        /// </summary>
        private ProductStockAdjustment _CurrentPSA;
        /// <summary>
        /// Today's stock adjustment of the product while stock is being taken.
        /// </summary>
        public ProductStockAdjustment CurrentPSA
        {
            get { return _CurrentPSA; }
            set { _CurrentPSA = value; OnPropertyChanged(new PropertyChangedEventArgs("CurrentPSA")); }
        }

        /// <summary>
        /// Like CurrentPSA, it is set by callers; no member of this class reads or writes it apart
        /// from the property.
        /// </summary>
        private ProductStockAdjustment _LastPSA;
        public ProductStockAdjustment LastPSA
        {
            get { return _LastPSA; }
            set { _LastPSA = value; OnPropertyChanged(new PropertyChangedEventArgs("LastPSA")); }
        }

        /// <summary>
        /// Starts as an empty string and is filled only by callers.
        /// </summary>
        private string _LastCountUpdateUser = string.Empty;
        public string LastCountUpdateUser
        {
            get { return _LastCountUpdateUser; }
            set { _LastCountUpdateUser = value; OnPropertyChanged(new PropertyChangedEventArgs("LastCountUpdateUser")); }
        }

        /// <summary>
        /// Zero until set. No method here compares it with PhysicalQoH or writes it to stock
        /// figures.
        /// </summary>
        private int _ActualQOH;
        /// <summary>
        /// The quantity counted at the last stock taking.
        /// </summary>
        public int ActualQOH
        {
            get { return _ActualQOH; }
            set { _ActualQOH = value; OnPropertyChanged(new PropertyChangedEventArgs("ActualQOH")); }
        }

        /// <summary>
        /// Raises PropertyChanged like the mapped flags; nothing in this class reads it.
        /// </summary>
        private bool _IsSelectedForStockTaking;
        public bool IsSelectedForStockTaking
        {
            get { return _IsSelectedForStockTaking; }
            set { _IsSelectedForStockTaking = value; OnPropertyChanged(new PropertyChangedEventArgs("IsSelectedForStockTaking")); }
        }

        #endregion

        #region Quantity Updates

        /// <summary>
        /// Recounts QtyOnOrder and QtyOnOrderExcluded from the database: the units ordered and not
        /// yet received on active lines of active purchase orders that were sent (e-mailed, faxed,
        /// sent otherwise or marked to count as on order) and are not fully received. Lines of
        /// orders flagged IgnoreQtyOnOrder go to QtyOnOrderExcluded. Example: 10 ordered with 4
        /// received adds 6. Unsaved changes in the context are not seen.
        /// </summary>
        public void UpdateQuantityOnOrder(TALLARIOEntities context)
        {
            // This builds a deferred query; nothing runs until the Sums below, and each Sum sends
            // its own SQL query over this filter. IsDeemedFullyReceived != true also lets null
            // through, a null QtyReceived counts as 0, and the last condition keeps over-received
            // lines out, so 10 ordered with 12 received adds nothing instead of subtracting 2.
            var onOrderLines = context.PurchaseOrderDetails
                .Where(pod => pod.ProductID == ProductID
                    && pod.CompanyID == CompanyID
                    && pod.StoreID == StoreID
                    && pod.Active
                    && pod.IsDeemedFullyReceived != true
                    && pod.PurchaseOrder.Active
                    && (pod.PurchaseOrder.Emailed.HasValue || pod.PurchaseOrder.Faxed.HasValue ||
                        pod.PurchaseOrder.OtherTrx.HasValue || pod.PurchaseOrder.ConsiderOnOrder)
                    && (pod.PurchaseOrder.IsFullyReceived == false || pod.PurchaseOrder.IsFullyReceived == null)
                    && pod.QtyOrdered > (pod.QtyReceived ?? 0));

            // The cast to int? lets a SQL SUM over no rows come back as null instead of failing to
            // materialise into int, and ?? 0 turns that null into zero. A null IgnoreQtyOnOrder
            // counts here. Lines of 10/4 and 5/0 give 6 + 5 = 11.
            QtyOnOrder = onOrderLines
                .Where(pod => pod.PurchaseOrder.IgnoreQtyOnOrder != true)
                .Sum(pod => (int?)(pod.QtyOrdered - (pod.QtyReceived ?? 0))) ?? 0;

            // Only an explicit true lands here, so each line is counted in exactly one of the two
            // totals. The int? cast and ?? 0 again turn an empty match into zero.
            QtyOnOrderExcluded = onOrderLines
                .Where(pod => pod.PurchaseOrder.IgnoreQtyOnOrder == true)
                .Sum(pod => (int?)(pod.QtyOrdered - (pod.QtyReceived ?? 0))) ?? 0;
        }

        /// <summary>
        /// Recounts QtyCommitted from the database with usp_GetSingleProductCommittedQuantitySum
        /// for this product's company and store; no row counts as nothing committed. Unsaved
        /// changes in the context are not seen.
        /// </summary>
        public void UpdateQuantityCommitted(TALLARIOEntities context)
        {
            // The three parameters are bound by name to the placeholders in the exec text, and
            // result columns map onto ProductCommittedQuantitySum by name. Only the first row
            // returned is read.
            var committed = context.Database.SqlQuery<ProductCommittedQuantitySum>(
                "exec usp_GetSingleProductCommittedQuantitySum @CompanyID, @StoreID, @ProductID",
                new SqlParameter("@CompanyID", CompanyID),
                new SqlParameter("@StoreID", StoreID),
                new SqlParameter("@ProductID", ProductID)).FirstOrDefault();

            // Only the property changes; nothing in this method calls SaveChanges, so the caller
            // must save for the count to persist.
            QtyCommitted = committed != null ? committed.CommittedQuantityTotal : 0;
        }

        /// <summary>
        /// Stamps LastSoldDateTime with the database server's current time.
        /// </summary>
        public void UpdateLastSoldDate(TALLARIOEntities context)
        {
            // Costs one database round trip per call. Like the other Update methods, it changes
            // only the property and does not save.
            LastSoldDateTime = context.GetCurrentServerDateTime();
        }

        /// <summary>
        /// Sets AverageCost to the mean cost of the product's firearms in stock (latest revision,
        /// active, status "I"). With none in stock the average cost is left as it is. Example:
        /// two guns costing 300.00 and 500.00 give 400.00.
        /// </summary>
        public void UpdateFirearmProductAvgCost(TALLARIOEntities context)
        {
            // ToList pulls the matching costs into memory, so Average runs in .NET. Status must
            // equal "I" exactly as the database compares strings.
            var costs = context.FirearmInventories
                .Where(fi => fi.ProductID == ProductID && fi.CompanyID == CompanyID && fi.StoreID == StoreID
                    && fi.Active && fi.IsLatestRevision && fi.Status == "I")
                .Select(fi => fi.Cost)
                .ToList();

            // Average throws InvalidOperationException on an empty sequence; this guard keeps the
            // previous AverageCost instead of failing or writing zero.
            if (costs.Any())
            {
                // The decimal mean is not rounded; costs of 100.00, 200.00 and 200.00 give a long
                // repeating decimal near 166.67.
                AverageCost = costs.Average();
            }
        }

        /// <summary>
        /// Finds the product for a UPC in a company and store. A case UPC with an active case
        /// conversion yields its unit product and the units per case; any other product yields
        /// itself and 1. Returns null for an unknown UPC; a case whose unit product is missing
        /// yields a null product with its unit quantity.
        /// </summary>
        public static Tuple<Product, int> GetProductWithUnitQuantity(TALLARIOEntities context, string upc, int companyId, int storeId)
        {
            // Exact UPC match within the company and store, with no Active filter and no ordering,
            // so the first row the query yields is taken.
            var product = context.Products.FirstOrDefault(p => p.ProductUPC == upc && p.CompanyID == companyId && p.StoreID == storeId);
            if (product == null)
            {
                // Returning null rather than a tuple lets callers tell an unknown UPC apart from a
                // case whose unit product is missing, which yields a tuple holding null.
                return null;
            }

            // Non-case products skip the conversion lookup and fall through to return themselves
            // with 1.
            if (product.IsCase)
            {
                // Only active conversion rows for this exact case UPC count. An inactive or absent
                // row drops through, so the case product is returned with quantity 1.
                var caseQuantity = context.CaseQuantities.FirstOrDefault(cq => cq.Active && cq.CaseUPC == upc && cq.CompanyID == companyId && cq.StoreID == storeId);
                if (caseQuantity != null)
                {
                    // Resolves one level only: the unit product is returned as found, even if it
                    // is inactive or itself marked as a case.
                    var unitProduct = context.Products.FirstOrDefault(p => p.ProductUPC == caseQuantity.UnitUPC && p.CompanyID == companyId && p.StoreID == storeId);
                    // For a case UPC whose active conversion names a unit UPC with UnitQuantity
                    // 12, the caller gets the unit product and 12.
                    return Tuple.Create(unitProduct, caseQuantity.UnitQuantity);
                }
            }

            // Reached for non-cases and for cases without an active conversion row.
            return Tuple.Create(product, 1);
        }

        #endregion

        #region Conversion

        /// <summary>
        /// Maps the product to a ProductModel. Department, item and manufacturer names come from
        /// the loaded navigation properties and stay null when those are not set.
        /// </summary>
        public ProductModel ConvertToModel()
        {
            // Builds a new object, so later changes to the product do not reach the model.
            // Manufacturer and ManufacturerReference both receive ManufacturerReference, the
            // Department and Item pairs both receive the loaded name, and IsSerialized comes from
            // IsSerialNonFireArm.
            return new ProductModel
            {
                ProductId = ProductID,
                IsActive = Active,
                UPC = ProductUPC,
                Description = ProductDescription,
                PhysicalQoH = PhysicalQoH,
                AverageCost = AverageCost,
                LastCost = LastCost,
                UnvoucheredQty = UnvoucheredQty,
                QtyOnOrder = QtyOnOrder,
                QtyOnOrderExcluded = QtyOnOrderExcluded,
                QtyCommitted = QtyCommitted,
                ValueOnHand = ValueOnHand,
                IsFirearm = IsFirearm,
                IsCase = IsCase,
                IsStockItem = IsStockItem,
                UnitQtyInCase = UnitQtyInCase,
                IsSerialized = IsSerialNonFireArm,
                Manufacturer = ManufacturerReference,
                ManufacturerReference = ManufacturerReference,
                Department = DepartmentAttribute?.Name,
                DepartmentName = DepartmentAttribute?.Name,
                Item = ItemAttribute?.Name,
                ItemName = ItemAttribute?.Name,
                ManufacturerName = ManufacturerAttribute?.Name,
                Price = Price,
                MinLevel = MinLevel,
                MaxLevel = MaxLevel,
                IsUserDefinedUPC = IsUserDefinedUPC == true,
                IsUserDefinedUPCActive = IsUserDefinedUPCActive == true,
                VendorPartNumber = VendorPartNumber,
                ItemNumber = ItemNmbr,
                HideProductDetailsDialog = HideProductDetailsDialog,
                ReservedProductID = ReservedProductID,
                ManufacturerCommittedQty = ManufacturerCommittedQty,
                ProductVendors = ProductVendors.Select(ProductVendor.ConvertToAxisCommonModel).ToList()
            };
        }

        #endregion

        #region IDataSyncEntity

        /// <summary>
        /// The common fields and the store-specific fields that the product sync messages carry.
        /// </summary>
        private readonly List<string> _propertiesToSync = new List<string>
        {
            PropertyUtil<Product>.GetName(x => x.Active), PropertyUtil<Product>.GetName(x => x.IsFirearm), PropertyUtil<Product>.GetName(x => x.IsStockItem), PropertyUtil<Product>.GetName(x => x.ProductUPC), PropertyUtil<Product>.GetName(x => x.ItemNmbr), PropertyUtil<Product>.GetName(x => x.ManufacturerReference), PropertyUtil<Product>.GetName(x => x.ProductDescription), PropertyUtil<Product>.GetName(x => x.ShortDescription), PropertyUtil<Product>.GetName(x => x.ExtendedDescription), PropertyUtil<Product>.GetName(x => x.DepartmentID), PropertyUtil<Product>.GetName(x => x.ItemID), PropertyUtil<Product>.GetName(x => x.ManufacturerID), PropertyUtil<Product>.GetName(x => x.ReservedProductID), PropertyUtil<Product>.GetName(x => x.IsWeb), PropertyUtil<Product>.GetName(x => x.WebPrice), PropertyUtil<Product>.GetName(x => x.HasSerialTrack), PropertyUtil<Product>.GetName(x => x.HasFirearmInventory),
            PropertyUtil<Product>.GetName(x => x.AutoOrder), PropertyUtil<Product>.GetName(x => x.AdjustedMinMaxBy), PropertyUtil<Product>.GetName(x => x.MinLevel), PropertyUtil<Product>.GetName(x => x.MaxLevel), PropertyUtil<Product>.GetName(x => x.SuggestedMin), PropertyUtil<Product>.GetName(x => x.SuggestedMax), PropertyUtil<Product>.GetName(x => x.AgeVerification), PropertyUtil<Product>.GetName(x => x.Price), PropertyUtil<Product>.GetName(x => x.LastCost), PropertyUtil<Product>.GetName(x => x.AverageCost), PropertyUtil<Product>.GetName(x => x.PhysicalQoH), PropertyUtil<Product>.GetName(x => x.QtyOnOrder), PropertyUtil<Product>.GetName(x => x.QtyOnOrderExcluded), PropertyUtil<Product>.GetName(x => x.QtyCommitted)
        };

        /// <summary>
        /// The sync key is ProductUPC rather than ProductID, and ProductUPC is also listed among
        /// the synced properties.
        /// </summary>
        private readonly string _syncKeyPropertyName = PropertyUtil<Product>.GetName(x => x.ProductUPC);

        /// <summary>
        /// A constant true, so every product takes part in sync whatever its flags, Active
        /// included.
        /// </summary>
        public bool PerformSync
        {
            get { return true; }
        }

        /// <summary>
        /// Returns this instance's own list, not a copy; since each Product builds its own list at
        /// construction, a caller changing it affects only that product.
        /// </summary>
        public IList<string> PropertiesToSync
        {
            get { return _propertiesToSync; }
        }

        /// <summary>
        /// Fixed at construction from the readonly field; it names the UPC property that identifies
        /// the product in other stores.
        /// </summary>
        public string SyncKeyPropertyName
        {
            get { return _syncKeyPropertyName; }
        }

        #endregion
    }
}
