namespace AxisBusinessService.Interfaces.CustomerAdminServices
{
    /// <summary>
    /// The deposits customers left.
    /// </summary>
    public interface ICustomerDepositsService
    {
    }
}
