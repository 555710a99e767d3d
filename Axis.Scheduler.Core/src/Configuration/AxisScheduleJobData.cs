using System.Configuration;

namespace Axis.Scheduler.Core.Configuration
{
    /// <summary>
    /// One job data entry of a schedule, e.g. Key "NextJobKey" naming the job to run after this one.
    /// </summary>
    public class AxisScheduleJobData : ConfigurationElement
    {
        [ConfigurationProperty("Key", IsRequired = true, IsKey = true)]
        public string Key
        {
            get { return base["Key"].ToString(); }
            set { base["Key"] = value; }
        }

        [ConfigurationProperty("Value", DefaultValue = "")]
        public string Value
        {
            get { return base["Value"].ToString(); }
            set { base["Value"] = value; }
        }
    }
}
