namespace AxisBusinessService.Interfaces.EmployeeServices
{
    /// <summary>
    /// The store's employees.
    /// </summary>
    public interface IEmployeeBusinessService
    {
    }
}
