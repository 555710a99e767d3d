namespace AxisBusinessService.Interfaces.VendorCatalogServices
{
    /// <summary>
    /// Vendor catalog lookups.
    /// </summary>
    public interface IVendorCatalogService
    {
    }
}
