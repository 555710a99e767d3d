namespace AxisBusinessService.Model.VendorCatalogModel
{
    /// <summary>
    /// One line of a vendor's catalog, with whether the store already links it to a product by
    /// vendor part number (HasCrossReference) and whether it carries a UPC.
    /// </summary>
    public class VendorCatalogDetailModel
    {
        public int VendorCatalogDetailID { get; set; }
        public string Class { get; set; }
        public decimal? Cost { get; set; }
        public string ManufacturerName { get; set; }
        public string ShortDescription { get; set; }
        public decimal? SuggestedRetailPrice { get; set; }
        public string UPC { get; set; }
        public string VendorPartNumber { get; set; }
        public string UnitOfMeasure { get; set; }
        public string ManufacturerPartNumber { get; set; }
        public string UPCCheck { get; set; }
        public string CatalogPage { get; set; }
        public int PackageQuantity { get; set; }
        public decimal? Weight { get; set; }
        public string Size { get; set; }
        public string Color { get; set; }
        public bool HasCrossReference { get; set; }
        public bool HasUPC { get; set; }
    }
}
