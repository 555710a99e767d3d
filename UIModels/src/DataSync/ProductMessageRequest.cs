/*
 * Holds plain properties only, with no logic, defaults or validation of its own;
 * ProductMessageRequestTranslator.ToRequestModel fills every one of them from a Product record in
 * a single object initializer. The nullable members (ReservedProductID, AgeVerification,
 * SuggestedMin, SuggestedMax) stay null when the record has no value, while the others hold their
 * type's default if never set.
 */
namespace UIModels.DataSync
{
    /// <summary>
    /// Product payload of the product, class type and membership sync messages: the data common to
    /// every store and this store's own levels and prices, under the names of the message's parts.
    /// </summary>
    public class ProductMessageRequest
    {
        /// <summary>
        /// The translator fills this with the same UPC as ProductUPC, so the two are equal in any
        /// request it builds.
        /// </summary>
        public string OriginalProductUPC { get; set; }
        public string ProductUPC { get; set; }
        public bool Active { get; set; }
        public bool IsFirearm { get; set; }
        public bool IsStockItem { get; set; }
        public string ItemNumber { get; set; }
        public string ManufacturerReference { get; set; }
        public string ProductDescription { get; set; }
        public string ShortDescription { get; set; }
        public string ExtendedDescription { get; set; }
        /// <summary>
        /// Department, Item and Manufacturer hold names, not ids, and each is null when the
        /// product's matching attribute is null.
        /// </summary>
        public string Department { get; set; }
        public string Item { get; set; }
        public string Manufacturer { get; set; }
        public int? ReservedProductID { get; set; }
        public bool IsWeb { get; set; }
        public decimal WebPrice { get; set; }
        public bool HasSerialTrack { get; set; }
        public bool HasFirearmInventory { get; set; }
        /// <summary>
        /// The translator sends 0 here when the product has no originating store.
        /// </summary>
        public int OriginatingStoreId { get; set; }

        public int PhysicalQoH { get; set; }
        public int QtyOnOrder { get; set; }
        public int QtyCommitted { get; set; }
        public string AutoOrder { get; set; }
        public int AdjustedMinMaxBy { get; set; }
        public int MinLevel { get; set; }
        public int MaxLevel { get; set; }
        public decimal Price { get; set; }
        public decimal LastCost { get; set; }
        public decimal AverageCost { get; set; }
        public short? AgeVerification { get; set; }
        public int? SuggestedMin { get; set; }
        public int? SuggestedMax { get; set; }
        public int QtyOnOrderExcluded { get; set; }
    }
}
