/*
 * Reads and edits the log settings for each key and turns them into file log sink configuration.
 * Display methods project LogSettings rows into LogSettingsModel through QueryLogSettings, while
 * UpdateLogSettings loads the entity through GetLogSetting and saves only severity and max days.
 * GetConfiguration builds a FileSinkConfiguration in a folder under common application data, with
 * a file name built from the setting's description. Each method opens and disposes its own
 * TALLARIOEntities context and finishes its query before disposal.
 */
namespace AxisBusinessService.Implementation.SetupServices
{
    using System.ComponentModel.Composition;
    using System.Collections.Generic;
    using System.Linq;

    using FenveNor.Services.Core.Logging;

    using TALLARIO.DataLayer;
    using TALLARIO.DataLayer.Helpers;

    using Axis.Shared.Common.Logging;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.IO;

    /// <summary>
    /// One class is exported under both contracts, and the NonShared policy gives each import its
    /// own instance.
    /// </summary>
    [Export(typeof(FenveNor.Services.Core.Logging.IFileSinkConfigurationProvider))]
    [Export(typeof(Axis.Shared.Common.Logging.ILogSettingsBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class LogSettingsBusinessService : ILogSettingsBusinessService, IFileSinkConfigurationProvider
    {
        /// <summary>
        /// Returns a Collection of Severity Level descriptions for use with ComboBox
        /// associated with Log Settings TreeList Control
        /// </summary>
        /// <returns></returns>
        public IDictionary<LogSeverityEnum, string> GetSeverityLevels()
        {
            Dictionary<LogSeverityEnum, string> list = new Dictionary<LogSeverityEnum, string>();
            // Adds every integer from Debug to Critical, so entries are in numeric order and each
            // label reads as the number, a dash and the enum name.
            for (LogSeverityEnum i = LogSeverityEnum.Debug; i <= LogSeverityEnum.Critical; i++)
                list.Add(i, $"{(int)i} - {i}");
            return list;
        }

        /// <summary>
        /// Method which returns a collection of LogSettingsModel which represents the setting
        /// information associated with each log key. 
        /// 
        /// Each LogKey has a single description concerning the type of log.
        /// 
        /// Each LogKey also has its own Max Days setting. This is a number which represents for how
        /// long the log data for a particular log key is kept.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<LogSettingsModel> GetLogSettings()
        {
            using (var context = new TALLARIOEntities())
            {
                // ToList runs the query while the context is still open.
                return QueryLogSettings(context).ToList();
            }
        }

        public void UpdateLogSettings(LogSettingsModel model)
        {
            using (var context = new TALLARIOEntities())
            {
                var existingSetting = GetLogSetting(context, model.LogKey);
                // An unknown key returns without saving anything.
                if (existingSetting == null)
                {
                    return;
                }
                // Description is not written back; only severity and max days change.
                existingSetting.Severity = model.Severity;
                existingSetting.MaxDays = model.MaxDays;
                existingSetting.UpdateCommonFields();
                context.SaveChanges();
            }
        }

        public LogSettingsModel GetLogSettings(LoggingKey logKey)
        {
            using (var context = new TALLARIOEntities())
            {
                // Returns null when no row has this key.
                return QueryLogSettings(context).FirstOrDefault(log => log.LogKey == (int)logKey);
            }
        }

        private IQueryable<LogSettingsModel> QueryLogSettings(TALLARIOEntities context)
        {
            // Stays an IQueryable, so the key filter in GetLogSettings(LoggingKey) runs in the
            // database.
            return context.LogSettings.Select(setting => new LogSettingsModel
            {
                LogKey = setting.LogKey,
                Description = setting.Description,
                MaxDays = setting.MaxDays,
                Severity = setting.Severity
            });
        }

        private LogSetting GetLogSetting(TALLARIOEntities context, int logKey)
        {
            return context.LogSettings.FirstOrDefault(x => x.LogKey == logKey);
        }

        public FileSinkConfiguration GetConfiguration(LoggingKey loggingKey)
        {
            using (var context = new TALLARIOEntities())
            {
                // A CommonApplicationData folder of C:\ProgramData gives C:\ProgramData\Axis\Logs;
                // the path is computed even when the key turns out to be missing.
                var logDirectory =
                    Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), 
                        @"Axis\Logs");
                var logSetting = context.LogSettings.FirstOrDefault ( log => log.LogKey == (int) loggingKey );
                // A missing setting means no file sink configuration, so null is returned.
                if (logSetting == null)
                {
                    return null;
                }
                // "{Date}" is kept as literal text here, so a description of "Services" gives the
                // file name "{Date}-Services.txt".
                return new FileSinkConfiguration
                {
                    LogDirectory = logDirectory,
                    FileNameFormat = "{Date}-" + logSetting.Description + ".txt",
                    MaxNumberOfDays = logSetting.MaxDays,
                    LoggingLevel = (LogSeverityEnum)logSetting.Severity,
                };
            }
        }
    }
}
