namespace AxisBusinessService.Interfaces.SchedulerServices
{
    /// <summary>
    /// Builds and reads the cron expressions of the scheduled services.
    /// </summary>
    public interface ICronSchedulerBusinessService
    {
    }
}
