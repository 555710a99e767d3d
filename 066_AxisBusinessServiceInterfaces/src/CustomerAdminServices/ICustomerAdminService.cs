namespace AxisBusinessService.Interfaces.CustomerAdminServices
{
    /// <summary>
    /// Customer administration: identification, house accounts, sync from other stores, merges.
    /// </summary>
    public interface ICustomerAdminService
    {
    }
}
