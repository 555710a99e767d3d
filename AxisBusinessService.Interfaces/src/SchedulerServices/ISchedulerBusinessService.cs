using System.Collections.Generic;
using AxisBusinessService.Model.Setup;

namespace AxisBusinessService.Interfaces.SchedulerServices
{
    /// <summary>
    /// The scheduled services (ScheduledServices table) the scheduler runs.
    /// </summary>
    public interface ISchedulerBusinessService
    {
        /// <summary>
        /// The schedule of the job, or null when there is none.
        /// </summary>
        ScheduledServiceModel GetCronSchedule(string jobKey);

        IEnumerable<ScheduledServiceModel> GetScheduledServices();

        /// <summary>
        /// Pushes a new CRON pattern onto the service identified by the model JobKey
        /// </summary>
        void UpdateScheduledService(ScheduledServiceModel model);
    }
}
