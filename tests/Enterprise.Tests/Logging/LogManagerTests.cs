/*
 * Adds a log setting for one key at Warning, then configures the file logger from the provider the
 * locator resolves and writes one line below that level and one above it. It checks that only the
 * Error line reaches the key's rolling file. The finally block resets the logger with null and
 * deletes the file, so other tests do not write to it.
 */
using System;
using System.IO;
using System.Linq;
using Axis.Shared.Common.Logging;
using Enterprise.Tests.BusinessServices;
using Enterprise.Tests.DataLayer;
using FenveNor.Services.Core.Logging;
using FenveNor.Services.Logging;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.Logging
{
    /// <summary>
    /// The log configuration the scheduler's jobs start with (Axis.Scheduler.Core's JobBase): the file sink settings of
    /// each key come from the store's LogSettings rows, through the provider the container exports
    /// (AxisBusinessService.Implementation's LogSettingsBusinessService).
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class LogManagerTests
    {
        private readonly StoreDatabase _store;

        public LogManagerTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void LineAtOrAboveTheKeysLevelLandsInItsRollingFile()
        {
            using (var db = new TALLARIOEntities())
            {
                db.LogSettings.Add(new LogSetting { LogKey = (int)LoggingKey.ZenlaNexExport, Description = "ZenlaNexExport", Severity = (int)LogSeverityEnum.Warning, MaxDays = 7 }.InStore(_store));
                db.SaveChanges();
            }
            var provider = _store.Locator.GetInstance<IFileSinkConfigurationProvider>();
            // The directory is read from the same provider that the logger is configured with, so
            // the test looks where the sink writes.
            var logDirectory = provider.GetConfiguration(LoggingKey.ZenlaNexExport).LogDirectory;
            string file = null;
            try
            {
                LoggingServiceConfiguration.ConfigureLogger().ConfigureFileLogger(provider);

                // Informational is below the Warning severity stored for this key, so this line
                // must be dropped.
                LogManager.WriteLog(LoggingKey.ZenlaNexExport, LogSeverityEnum.Informational, "below the key's level");
                LogManager.WriteLog(LoggingKey.ZenlaNexExport, LogSeverityEnum.Error, "order export failed");

                // The file name carries a prefix, so it is found by pattern, and Single requires
                // exactly one such file.
                file = Directory.GetFiles(logDirectory, "*-ZenlaNexExport.txt").Single();
                string text;
                // FileShare.ReadWrite lets the read succeed while the logger may still hold the
                // file open for writing.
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
                LoggingServiceConfiguration.ConfigureLogger().ConfigureFileLogger(null);
                if (file != null)
                    File.Delete(file);
            }
        }
    }
}
