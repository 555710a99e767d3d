/*
 * Maps one schedule element of the scheduler configuration section. Key names the Quartz job,
 * JobType the job class, TriggerAt a cron expression and TriggerOnStart a flag. Nested key/value
 * elements become the job's data map.
 */
using System;
using System.Configuration;

namespace Axis.Scheduler.Core.Configuration
{
    public class AxisSchedule : ConfigurationElement
    {
        [ConfigurationProperty("Key", IsRequired = true)]
        public string Key
        {
            get { return base["Key"].ToString(); }
            set { base["Key"] = value; }
        }

        [ConfigurationProperty("JobType", IsRequired = true)]
        public string JobType
        {
            get { return base["JobType"].ToString(); }
            set { base["JobType"] = value; }
        }

        [ConfigurationProperty("TriggerAt", DefaultValue = "")]
        public string TriggerAt
        {
            get { return base["TriggerAt"].ToString(); }
            set { base["TriggerAt"] = value; }
        }

        /// <summary>
        /// Kept as text; RunScheduler treats only "true", in any letter case, as set.
        /// </summary>
        [ConfigurationProperty("TriggerOnStart", DefaultValue = "")]
        public string TriggerOnStart
        {
            get { return base["TriggerOnStart"].ToString(); }
            set { base["TriggerOnStart"] = value; }
        }

        [ConfigurationProperty("", IsDefaultCollection = true)]
        public AxisScheduleJobDataCollection AxisScheduleJobDataCollection
        {
            get { return (AxisScheduleJobDataCollection)base[""]; }
            set { base[""] = value; }
        }

        /// <summary>
        /// Type.GetType returns null when the name can't be resolved, and RunScheduler checks for
        /// that before building a job.
        /// </summary>
        public Type Type => Type.GetType(JobType);
    }
}
