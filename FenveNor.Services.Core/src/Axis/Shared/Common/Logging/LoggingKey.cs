namespace Axis.Shared.Common.Logging
{
    /// <summary>
    /// Selects a sink configuration; members after Default count up from 1.
    /// The int value is the LogKey of the matching LogSettings row.
    /// </summary>
    public enum LoggingKey
    {
        Default = 0,
        CreditCard,
        ScheduledServices,
        DataSync,
        BatchPrograms,
        /// <summary>
        /// The scheduler service's log: the same key as ScheduledServices.
        /// </summary>
        Scheduler = ScheduledServices,
        Debug = 5,
        MessagingScheduler,
        Services,
        Acknowledgement,
        ProcessNewForm3310,
        ZenlaNexExport,
        Business,
        DataProcessException,
        ManualDataSyncLogType
    }
}
