namespace Axis.Shared.Common.Logging
{
    /// <summary>
    /// Values rise with severity, so a level compares as "at least" by number.
    /// They match Serilog's LogEventLevel one for one.
    /// </summary>
    public enum LogSeverityEnum
    {
        Verbose = 0,
        Debug = 1,
        Information = 2,
        Warning = 3,
        Error = 4,
        Fatal = 5,
        /// <summary>
        /// Other names callers use for the levels above.
        /// </summary>
        Info = Information,
        Informational = Information,
        Exception = Error,
        Critical = Fatal,
    }
}
