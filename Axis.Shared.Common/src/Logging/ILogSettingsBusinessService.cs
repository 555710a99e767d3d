using System.Collections.Generic;

namespace Axis.Shared.Common.Logging
{
    /// <summary>
    /// Contract for reading the severity choices and each log setting, and for changing them.
    /// </summary>
    public interface ILogSettingsBusinessService
    {
        /// <summary>
        /// Gets the available pre-defined log severity levels.
        /// </summary>
        IDictionary<LogSeverityEnum, string> GetSeverityLevels();
        /// <summary>
        /// Gets a collection of all log settings, which define where logs are written to as well as severity level constraints.
        /// </summary>
        IEnumerable<LogSettingsModel> GetLogSettings();
        /// <summary>
        /// Updates the specified log setttings.
        /// </summary>
        /// <param name="model">The model specifying changes to apply.</param>
        void UpdateLogSettings(LogSettingsModel model);

        /// <summary>
        /// Overload that returns the setting for one logging key rather than the whole collection.
        /// </summary>
        LogSettingsModel GetLogSettings(LoggingKey logLocation);
    }
}
