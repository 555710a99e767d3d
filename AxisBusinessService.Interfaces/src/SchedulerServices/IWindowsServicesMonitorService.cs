namespace AxisBusinessService.Interfaces.SchedulerServices
{
    /// <summary>
    /// Keeps the store's data sync Windows services running.
    /// </summary>
    public interface IWindowsServicesMonitorService
    {
        /// <summary>
        /// Restarts the data sync services.
        /// </summary>
        void RestartWindowsServices();
    }
}
