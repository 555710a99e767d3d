namespace AxisDataConversion.Implementation.VendorCatalog
{
    /// <summary>
    /// The order matches the catalog file's column order when it is read by index.
    /// </summary>
    internal enum CatalogField
    {
        Part,
        Factory,
        ShortDesc,
        LongDesc,
        Size,
        Color,
        Meas,
        Ctlgpage,
        Class,
        Mfg,
        Upc,
        Cost,
        Retail,
        Weight,
        Pkgqty
    }
}
