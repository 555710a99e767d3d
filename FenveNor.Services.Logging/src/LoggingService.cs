/*
 * Implements ILoggingService by forwarding each call to the Serilog logger that
 * LogConfigurator.GetLogger returns for the given key, which defaults to LoggingKey.Default. Every
 * method resolves the logger first, so the first write for a key may be what builds and caches
 * that logger. Critical calls map to Serilog's Fatal level. The class holds no state, so the
 * shared MEF instance and the transient DI instances behave the same.
 */
using System;
using FenveNor.Services.Core.Logging;
using System.ComponentModel.Composition;
using Axis.Shared.Common.Logging;


namespace FenveNor.Services.Logging
{
    /// <summary>
    ///  This class mappes MEF exports to the out-of-box Logging implementation
    /// </summary>
    [Export(typeof(ILoggingService))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class LoggingService : ILoggingService
    {
        /// <summary>
        /// The plain message is still passed to Serilog as a message template, just one with no
        /// values supplied.
        /// </summary>
        public void WriteVerbose(string message, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Verbose(message);
        }

        /// <summary>
        /// propertyValues fill the template's named holes in order; for example, "Order {Id}
        /// failed" with [42] is rendered as "Order 42 failed" and also records Id = 42 as a
        /// property.
        /// </summary>
        public void WriteVerbose(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Verbose(messageTemplate, propertyValues);
        }

        public void WriteDebug(string message, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Debug(message);
        }

        public void WriteDebug(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Debug(messageTemplate, propertyValues);
        }

        public void WriteInformation(string message, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Information(message);
        }

        public void WriteInformation(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Information(messageTemplate, propertyValues);
        }

        public void WriteWarning(string message, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Warning(message);
        }

        public void WriteWarning(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Warning(messageTemplate, propertyValues);
        }

        public void WriteError(string message, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Error(message);
        }

        public void WriteError(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Error(messageTemplate, propertyValues);
        }

        /// <summary>
        /// Critical maps to Serilog's Fatal, the highest level.
        /// </summary>
        public void WriteCritical(string message, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Fatal(message);
        }

        public void WriteCritical(string messageTemplate, object[] propertyValues, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Fatal(messageTemplate, propertyValues);
        }

        /// <summary>
        /// Logs at Error with the exception attached to the event; the file sinks' {Exception}
        /// token renders it after the message.
        /// </summary>
        public void WriteException(Exception exception, string messageTemplate, object[] propertyValues = null, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Error(exception, messageTemplate, propertyValues);
        }

        /// <summary>
        /// Same as WriteException, but logged at Fatal.
        /// </summary>
        public void WriteCriticalException(Exception exception, string messageTemplate, object[] propertyValues = null, LoggingKey loggingKey = LoggingKey.Default)
        {
            LogConfigurator.GetLogger(loggingKey).Fatal(exception, messageTemplate, propertyValues);
        }
    }
}
