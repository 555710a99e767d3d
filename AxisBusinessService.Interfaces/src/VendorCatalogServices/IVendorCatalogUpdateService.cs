namespace AxisBusinessService.Interfaces.VendorCatalogServices
{
    /// <summary>
    /// Loads a vendor's catalog from its FTP site.
    /// </summary>
    public interface IVendorCatalogUpdateService
    {
        bool UpdateVendorCatalog(int vendorId);

        bool DeleteVendorCatalog(int VendorId, int UpdateEmployeeID);
    }
}
