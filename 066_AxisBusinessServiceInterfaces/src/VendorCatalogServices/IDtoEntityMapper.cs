namespace AxisBusinessService.Interfaces.VendorCatalogServices
{
    /// <summary>
    /// Turns vendor catalog items into catalog detail entities.
    /// </summary>
    public interface IDtoEntityMapper
    {
    }
}
