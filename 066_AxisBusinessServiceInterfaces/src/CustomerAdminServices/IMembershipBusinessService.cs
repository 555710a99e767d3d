namespace AxisBusinessService.Interfaces.CustomerAdminServices
{
    /// <summary>
    /// Renewal, expiry and removal of customers' memberships.
    /// </summary>
    public interface IMembershipBusinessService
    {
    }
}
