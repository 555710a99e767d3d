namespace AxisBusinessService.Interfaces.WorkOrderServices
{
    /// <summary>
    /// Gunsmith work orders.
    /// </summary>
    public interface IWorkOrderBusinessService
    {
    }
}
