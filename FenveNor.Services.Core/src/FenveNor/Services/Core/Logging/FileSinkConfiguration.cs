/*
 * Settings for a file sink: directory, file name format, day limit, LogSeverityEnum level and
 * output template.
 */
using Axis.Shared.Common.Logging;

namespace FenveNor.Services.Core.Logging {
    public class FileSinkConfiguration {
        public string LogDirectory { get; set; }
        public string FileNameFormat { get; set; }
        public int MaxNumberOfDays { get; set; }
        public LogSeverityEnum LoggingLevel { get; set; }
        /// <summary>
        /// Default template writes a timestamp with offset, the level, the message, a newline and
        /// any exception.
        /// </summary>
        public string MessageTemplate { get; set; } = "{Timestamp:yyyy-MM-dd HH:mm:ss zzz} [{Level}] {Message}{NewLine}{Exception}";
    }
}
