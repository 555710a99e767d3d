namespace VALSAVEX.Common.Infrastructure.Resources
{
    /// <summary>
    /// What a receiving screen's scanned or typed identifier is: a UPC, a manufacturer number, an
    /// item number, a vendor part number or a purchase order number.
    /// </summary>
    public enum SearchOptions
    {
        SearchByUpc,
        SearchByManufacturingNumber,
        SearchByItemNumber,
        SearchByVendorNumber,
        SearchByPO
    }
}
