/*
 * Maps a LoggingKey to the file sink settings for that key.
 */
using Axis.Shared.Common.Logging;

namespace FenveNor.Services.Core.Logging
{
    public interface IFileSinkConfigurationProvider
    {
        FileSinkConfiguration GetConfiguration(LoggingKey loggingKey);
    }
}
