namespace AxisBusinessService.Interfaces.ReceivingServices
{
    /// <summary>
    /// The receiving activity log.
    /// </summary>
    public interface IReceivingActivityLogBusinessService
    {
    }
}
