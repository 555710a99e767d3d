/*
 * Holds one catalog item as supplied by Gearfire, with nullable cost, price, package counts and
 * weight. GearfireCatalogItemMapper copies it into the all-string CatalogItem and fills defaults
 * where these values are null.
 */
namespace AxisCommonModel
{
    public class GearfireCatalogItem
    {
        public string ManufacturerPartNumber { get; set; }
        public string VendorPartNumber { get; set; }
        public string UPC { get; set; }
        public string LongDescription { get; set; }
        public string ShortDescription { get; set; }
        public string UnitOfMeasure { get; set; }
        public string CatalogPage { get; set; }
        public string ManufacturerName { get; set; }
        public decimal? Cost { get; set; }
        public decimal? SuggestedRetailPrice { get; set; }
        public string PackageQuantity { get; set; }
        public int? PackageUnits { get; set; }
        public int? PackageMinimum { get; set; }
        public decimal? Weight { get; set; }
        public string Size { get; set; }
        public string Color { get; set; }
        public string Class { get; set; }
        /// <summary>
        /// The mapper does not copy this product ID or the vendor code below into CatalogItem.
        /// </summary>
        public int? GearfireProductId { get; set; }
        public string GearfireVendorCode { get; set; }
    }
}
