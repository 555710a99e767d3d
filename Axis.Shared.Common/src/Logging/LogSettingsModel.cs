namespace Axis.Shared.Common.Logging
{
    /// <summary>
    /// One log setting: the logging key it applies to (the int value of LoggingKey), its
    /// description (also the log file name), how many days of logs are kept and the lowest
    /// severity written (the int value of LogSeverityEnum).
    /// </summary>
    public class LogSettingsModel
    {
        public int LogKey { get; set; }

        public string Description { get; set; }

        public int MaxDays { get; set; }

        public int Severity { get; set; }
    }
}
