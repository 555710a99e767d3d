using System.Configuration;

namespace Axis.Scheduler.Core.Configuration
{
    /// <summary>
    /// The AxisSchedules collection of the config section: one AxisSchedule element per job,
    /// keyed by its Key.
    /// </summary>
    public class AxisScheduleCollection : ConfigurationElementCollection
    {
        public override ConfigurationElementCollectionType CollectionType => ConfigurationElementCollectionType.BasicMap;

        protected override string ElementName => "AxisSchedule";

        protected override ConfigurationElement CreateNewElement()
        {
            return new AxisSchedule();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((AxisSchedule)element).Key;
        }
    }
}
