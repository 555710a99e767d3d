using System;
using System.IO;
using System.Linq;
using Axis.Shared.Common.Logging;
using FenveNor.Services.Core.Logging;
using FenveNor.Services.Logging;
using Xunit;

namespace Enterprise.Tests.Logging
{
    public class LogManagerTests
    {
        /// <summary>
        /// File sink settings for one key only, as the log settings table gives them.
        /// </summary>
        private class OneKeyFileSinkProvider : IFileSinkConfigurationProvider
        {
            private readonly LoggingKey _key;
            private readonly FileSinkConfiguration _configuration;

            public OneKeyFileSinkProvider(LoggingKey key, FileSinkConfiguration configuration)
            {
                _key = key;
                _configuration = configuration;
            }

            public FileSinkConfiguration GetConfiguration(LoggingKey loggingKey)
            {
                return loggingKey == _key ? _configuration : null;
            }
        }

        [Fact]
        public void LineAtOrAboveTheKeysLevelLandsInItsRollingFile()
        {
            var logDirectory = Path.Combine(Path.GetTempPath(), "LogManagerTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(logDirectory);
            try
            {
                LoggingServiceConfiguration.ConfigureLogger()
                    .ConfigureFileLogger(new OneKeyFileSinkProvider(LoggingKey.ZenlaNexExport, new FileSinkConfiguration
                    {
                        LogDirectory = logDirectory,
                        FileNameFormat = "{Date}-ZenlaNexExport.txt",
                        MaxNumberOfDays = 7,
                        LoggingLevel = LogSeverityEnum.Warning
                    }));

                LogManager.WriteLog(LoggingKey.ZenlaNexExport, LogSeverityEnum.Informational, "below the key's level");
                LogManager.WriteLog(LoggingKey.ZenlaNexExport, LogSeverityEnum.Error, "order export failed");

                var file = Directory.GetFiles(logDirectory).Single();
                Assert.EndsWith("-ZenlaNexExport.txt", file);
                string text;
                using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = new StreamReader(stream))
                {
                    text = reader.ReadToEnd();
                }

                Assert.Contains("[Error] order export failed", text);
                Assert.DoesNotContain("below the key's level", text);
            }
            finally
            {
                try { Directory.Delete(logDirectory, true); } catch (IOException) { }
            }
        }
    }
}
