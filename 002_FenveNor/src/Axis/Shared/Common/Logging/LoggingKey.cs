namespace Axis.Shared.Common.Logging
{
    /// <summary>
    /// Selects a sink configuration; members after Default count up from 1.
    /// </summary>
    public enum LoggingKey
    {
        Default = 0,
        CreditCard,
        ScheduledServices,
        DataSync,
        BatchPrograms
    }
}
