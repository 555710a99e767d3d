namespace AxisBusinessService.Interfaces.ReturnedServices
{
    /// <summary>
    /// Vendor returns.
    /// </summary>
    public interface IVendorReturnBusinessService
    {
    }
}
