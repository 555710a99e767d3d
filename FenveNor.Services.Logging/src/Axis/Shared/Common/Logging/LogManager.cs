using System;
using FenveNor.Services.Core.Logging;
using FenveNor.Services.Logging;

namespace Axis.Shared.Common.Logging
{
    /// <summary>
    /// Static front door to the logging service for code that has no ILoggingService at hand.
    /// Each call goes to the same per-key loggers as the exported LoggingService, so the sinks set
    /// up through LoggingServiceConfiguration apply here too.
    /// </summary>
    public static class LogManager
    {
        private static readonly ILoggingService LoggingService = new LoggingService();

        /// <summary>
        /// Writes message at the given severity under the Default key.
        /// </summary>
        public static void WriteLog(LogSeverityEnum severity, string message)
        {
            WriteLog(LoggingKey.Default, severity, message);
        }

        /// <summary>
        /// Writes message at Information under the given key.
        /// </summary>
        public static void WriteLog(LoggingKey loggingKey, string message)
        {
            WriteLog(loggingKey, LogSeverityEnum.Information, message);
        }

        /// <summary>
        /// Writes message at the given severity under the given key; the key's settings decide
        /// which sinks take it and from which level on.
        /// </summary>
        public static void WriteLog(LoggingKey loggingKey, LogSeverityEnum severity, string message)
        {
            switch (severity)
            {
                case LogSeverityEnum.Verbose:
                    LoggingService.WriteVerbose(message, loggingKey);
                    break;
                case LogSeverityEnum.Debug:
                    LoggingService.WriteDebug(message, loggingKey);
                    break;
                case LogSeverityEnum.Information:
                    LoggingService.WriteInformation(message, loggingKey);
                    break;
                case LogSeverityEnum.Warning:
                    LoggingService.WriteWarning(message, loggingKey);
                    break;
                case LogSeverityEnum.Error:
                    LoggingService.WriteError(message, loggingKey);
                    break;
                default:
                    LoggingService.WriteCritical(message, loggingKey);
                    break;
            }
        }

        /// <summary>
        /// Writes the exception at Error under the Default key, with its own message as the text.
        /// </summary>
        public static void WriteException(Exception exception)
        {
            WriteException(LoggingKey.Default, exception, exception?.Message);
        }

        /// <summary>
        /// Writes the exception at Error under the Default key.
        /// </summary>
        public static void WriteException(Exception exception, string message)
        {
            WriteException(LoggingKey.Default, exception, message);
        }

        /// <summary>
        /// Writes the exception at Error under the given key.
        /// </summary>
        public static void WriteException(LoggingKey loggingKey, Exception exception, string message)
        {
            LoggingService.WriteException(exception, message, null, loggingKey);
        }
    }
}
