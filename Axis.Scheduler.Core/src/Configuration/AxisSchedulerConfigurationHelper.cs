/*
 * Reads the "axisScheduleSection" configuration section and returns its schedule elements as a
 * list, skipping null entries. If the section is absent, GetSection returns null and reading its
 * collection throws.
 */
using System.Collections.Generic;
using System.Configuration;

namespace Axis.Scheduler.Core.Configuration
{
    public class AxisSchedulerConfigurationHelper
    {
        public static IEnumerable<AxisSchedule> GetScheduleElements()
        {
            var axisSection = (AxisSchedulerSection)ConfigurationManager.GetSection("axisScheduleSection");
            var schedulesCollection = axisSection.AxisScheduleElement;

            var schedules = new List<AxisSchedule>();

            foreach (AxisSchedule schedule in schedulesCollection)
            {
                if (schedule != null)
                {
                    schedules.Add(schedule);
                }
            }
            return schedules;
        }
    }
}
