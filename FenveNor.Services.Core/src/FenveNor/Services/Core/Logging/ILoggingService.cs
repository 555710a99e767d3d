/*
 * Writes log messages at six severities, Verbose through Critical, each as a method pair: a plain
 * message, or a template with an object array of values. Every method ends with an optional
 * LoggingKey, defaulting to Default, that selects which log receives the entry. Two further
 * methods log an Exception along with a template.
 */
using Axis.Shared.Common.Logging;
using System;

namespace FenveNor.Services.Core.Logging
{
    public interface ILoggingService
    {
        void WriteVerbose(string message, LoggingKey loggingKey = LoggingKey.Default);
        void WriteVerbose(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default);

        void WriteDebug(string message, LoggingKey loggingKey = LoggingKey.Default);
        void WriteDebug(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default);

        void WriteInformation(string message, LoggingKey loggingKey = LoggingKey.Default);
        void WriteInformation(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default);

        void WriteWarning(string message, LoggingKey loggingKey = LoggingKey.Default);
        void WriteWarning(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default);

        void WriteError(string message, LoggingKey loggingKey = LoggingKey.Default);
        void WriteError(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default);

        void WriteCritical(string message, LoggingKey loggingKey = LoggingKey.Default);
        void WriteCritical(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default);

        /// <summary>
        /// Unlike the template overloads above, propertyValues defaults to null here, so an
        /// exception can be logged with only a template.
        /// </summary>
        void WriteException(Exception exception, string messageTemplate, object[] propertyValues = null, LoggingKey loggingKey = LoggingKey.Default);

        void WriteCriticalException(Exception exception, string messageTemplate, object[] propertyValues = null, LoggingKey loggingKey = LoggingKey.Default);
    }
}
