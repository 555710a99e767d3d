using System.Configuration;

namespace Axis.Scheduler.Core.Configuration
{
    /// <summary>
    /// The job data of one schedule: AxisScheduleJobData elements keyed by their Key.
    /// </summary>
    public class AxisScheduleJobDataCollection : ConfigurationElementCollection
    {
        public override ConfigurationElementCollectionType CollectionType => ConfigurationElementCollectionType.BasicMap;

        protected override string ElementName => "AxisScheduleJobData";

        protected override ConfigurationElement CreateNewElement()
        {
            return new AxisScheduleJobData();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((AxisScheduleJobData)element).Key;
        }
    }
}
