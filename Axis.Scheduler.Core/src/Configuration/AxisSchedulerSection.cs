/*
 * Declares the configuration section whose AxisSchedules child element holds the collection of
 * schedule entries.
 */
using System.Configuration;

namespace Axis.Scheduler.Core.Configuration
{
    public class AxisSchedulerSection : ConfigurationSection
    {
        [ConfigurationProperty("AxisSchedules")]
        public AxisScheduleCollection AxisScheduleElement
        {
            get{ return (AxisScheduleCollection)base["AxisSchedules"]; }
            set { base["AxisSchedules"] = value; }
        }
    }
}
