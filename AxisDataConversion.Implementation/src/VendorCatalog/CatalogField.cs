namespace AxisDataConversion.Implementation.VendorCatalog
{
    /// <summary>
    /// OpenXML file column and field mapping.
    /// The order matches the catalog file's column order when it is read by index.
    /// </summary>
    internal enum CatalogField
    {
        /// <summary>
        /// Vendorpartnumber
        /// </summary>
        Part,

        /// <summary>
        /// Manufacturerpartnumber
        /// </summary>
        Factory,

        /// <summary>
        /// Shortdescription
        /// </summary>
        ShortDesc,

        /// <summary>
        /// Longdescription
        /// </summary>
        LongDesc,

        /// <summary>
        /// Size
        /// </summary>
        Size,

        /// <summary>
        /// Color
        /// </summary>
        Color,

        /// <summary>
        /// UOM
        /// </summary>
        Meas,

        /// <summary>
        /// Catalogpage
        /// </summary>
        Ctlgpage,

        /// <summary>
        /// Classification
        /// </summary>
        Class,

        /// <summary>
        /// Manufacturername
        /// </summary>
        Mfg,

        /// <summary>
        /// UPC
        /// </summary>
        Upc,

        /// <summary>
        /// Cost
        /// </summary>
        Cost,

        /// <summary>
        /// Retail
        /// </summary>
        Retail,

        /// <summary>
        /// Weight
        /// </summary>
        Weight,

        /// <summary>
        /// Packagequantity
        /// </summary>
        Pkgqty
    }
}
