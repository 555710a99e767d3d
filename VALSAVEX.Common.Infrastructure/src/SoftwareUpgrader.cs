/*
 * Checks whether the running program differs from the version recorded in the database and, if so,
 * walks the user through running a Windows Installer package. All state is static: SetVersions,
 * reached through IsNewVersionAvailable, fills the connection string, stored version and share
 * base path that the later steps read, so it must run before the other checks or OpenMSILocation.
 * A found version leads to a confirmation prompt, then a lookup of the package under the share, a
 * copy to the temp folder and msiexec started on that copy. If the package is missing, the user
 * can browse for it instead. Database rows for mandatory and downloaded versions drive the
 * server-side checks.
 */
using TALLARIO.DataLayer;
using Axis.Shared.Common;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using AxisConstantLibrary.Enums;
using VALSAVEX.Common.Infrastructure.Dialogs;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;

namespace VALSAVEX.Common.Infrastructure
{
    public class SoftwareUpgrader
    {
        public const string SoftwareUpgradeWarningmessage = "WARNING-All instances of Data Center, Register and Form4473 will be closed and locked out during the update.";

        private static string _msiFilePath;
        private static Version _currentversion;
        private static Version _appversion;
        private static string _connectionString;

        private const string DbVersionQuery = @"If (Exists(Select 1 from sys.columns where object_id = OBJECT_ID('CompanyStore') and Name = 'DbVersion')) Begin exec('Select DbVersion, BasePath From CompanyStore Where IsInstalledStore=1') End Else Begin Select '0.0.0.0','' End";

        private static void SetVersions()
        {
            // The Entity Framework context is used only to obtain the connection string; the query
            // itself runs over plain ADO.NET.
            using (var context = new TALLARIOEntities(false))
            {
                _connectionString = context.Database.Connection.ConnectionString;
            }
            using (var dbConn = new SqlConnection(_connectionString))
            {
                var version = "0.0.0.0";
                if (dbConn.State != System.Data.ConnectionState.Open)
                {
                    dbConn.Open();
                }
                using (var cmd = new SqlCommand(DbVersionQuery, dbConn))
                {
                    using (var rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            version = rdr[0].ToString();
                            _msiFilePath = rdr[1].ToString();
                        }
                    }
                }
                _currentversion = new Version(version);
            }
            // Compared against the entry assembly, so the result depends on which executable
            // started the process.
            _appversion = new Version(Assembly.GetEntryAssembly().GetName().Version.ToString());
        }

        public static bool IsNewVersionAvailable()
        {
            SetVersions();
            // Version's != compares values, so any difference, older or newer, counts as a version
            // being available.
            return _currentversion != _appversion;
        }

        public static bool OpenMSILocation()
        {
            LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Info, "Software Upgrader: Shared Location: " + _msiFilePath);
            OpenFileDialog ofd = new OpenFileDialog();
            // A missing or unknown base path leaves the dialog at its default folder instead of
            // failing.
            if (Directory.Exists(_msiFilePath))
            {
                ofd.InitialDirectory = _msiFilePath;
            }
            var result = ofd.ShowDialog();
            LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Info, "Software Upgrader: Dialog Result: " + result);
            if (result == DialogResult.OK)
            {
                LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Info, "Software Upgrader: Dialog File Name: " + ofd.FileName);
                // The chosen file is copied to the temp folder first, so the installer does not
                // run from the share.
                return LaunchInstaller(CopyToLocal(ofd.FileName));
            }
            return false;
        }

        private static string GetOutputFilePath(string version)
        {
            return Path.Combine(_msiFilePath, "AxisSoftware", version, "AxisInstaller.msi");
        }

        private static bool LaunchInstaller(string filePath)
        {
            LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Info, "Software Upgrader: Does File exists: " + File.Exists(filePath));

            // /qb+ shows basic progress UI with a completion dialog, /i installs the given
            // package, and /lvx* writes a verbose log to a file relative to the working directory.
            // The method returns true as soon as msiexec starts; it does not wait for the install
            // to finish.
            var startInfo = new ProcessStartInfo
            {
                FileName = "msiexec.exe",
                Arguments = string.Format("/qb+ /i \"{0}\" /lvx* AxisInstallerLog.log", filePath)
            };
            LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Info, "Software Upgrader: Arguments: " + startInfo.Arguments);
            System.Diagnostics.Process.Start(startInfo);
            return true;
        }

        private static string CopyToLocal(string filePath)
        {
            var fileName = Path.GetFileName(filePath);
            LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Info, "Software Upgrader: File Name: " + fileName);
            var tempFilePath = Path.Combine(Path.GetTempPath(), fileName);
            LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Info, "Software Upgrader: Temp Path: " + tempFilePath);
            // Overwrites any earlier copy with the same file name in the temp folder. Copy
            // failures propagate to the caller.
            File.Copy(filePath, tempFilePath, true);
            return tempFilePath;
        }

        public static bool CheckForNewSoftware()
        {
            // A version mismatch returns true whatever the user chooses in the prompt. With
            // matching versions, the result comes from the mandatory-upgrade check.
            var continueToRun = IsNewVersionAvailable();
            if (continueToRun)
            {
                AskPromptsForUpdate(_currentversion.ToString(), false);
            }
            else
            {
                continueToRun = CheckForMustUpgrade();
            }
            return continueToRun;
        }

        private static bool AskPromptsForUpdate(string version, bool isServer = false)
        {
            // The server variant adds the shutdown warning to the prompt.
            var message = isServer
                ? $"A new version {version} of AXIS is available.\n\n{SoftwareUpgradeWarningmessage}\n\nClick Install to complete update"
                : $"A new version {version} of AXIS is available.\n\nClick Install to complete update";
            // Returns true only when an installer is launched, either from the expected path or
            // from a file the user browses to. Declining, cancelling or any other file error gives
            // false.
            if (AxisMessageBox.Show(message, "Axis Upgrade", AxisMessageBoxOkButtonText.Install) != AxisMessageBoxResult.Install)
                return false;
            var filePath = GetOutputFilePath(version);
            var response = CheckForPathExists(filePath);
            var status = response.Item1;
            message = response.Item2;
            switch (status)
            {
                case FileException.None:
                    return LaunchInstaller(CopyToLocal(filePath));
                case FileException.FileNotFoundException:
                    return AxisMessageBox.Show(message, "Axis Upgrade", AxisMessageBoxOkButtonText.Browse) == AxisMessageBoxResult.Browse && OpenMSILocation();
                default:
                    AxisMessageBox.Show(message, "Axis Upgrade", AxisMessageBoxOkButtonText.OK, cancelVisible: false);
                    break;
            }
            return false;
        }

        public static Tuple<FileException, string> CheckForPathExists(string filePath)
        {
            // Success returns an empty message. Failures are logged and mapped to a user message,
            // and Browse is offered only for a missing file.
            var status = FileUtility.CheckFileExists($"{filePath}");
            var fileStatus = status.Item1;
            if (fileStatus == FileException.None)
                return (Tuple.Create(fileStatus, ""));
            LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Info, $"Software Upgrader: CheckForPathExists: {fileStatus}");
            LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Info, $"Software Upgrader: Exception in CheckForPathExists: {status.Item2}");
            string message;
            switch (fileStatus)
            {
                case FileException.FileNotFoundException:
                    message = $"File does not exist in {filePath}. Click Browse to select the file manually.";
                    break;
                case FileException.UnAuthorizedException:
                    message = $"Can't update due to server access, Please update credentials to allow installer to locate file.";
                    break;
                default:
                    message = $"Can't update due to error, Please retry or contact NORRADOR at 1-800-555-0100.";
                    break;
            }
            return (Tuple.Create(fileStatus, message));
        }

        private static bool CheckForMustUpgrade()
        {
            string latestVersion = null;
            using (var db = new TALLARIOEntities())
            {
                // Mandatory rows not yet performed are loaded first. The newer-than-current filter
                // then runs in memory after ToList, where Version can be parsed; a malformed
                // version string throws there.
                var relevantVersions =
                    db.SoftwareVersions.Where(x => x.IsUpgradePerformed == false && x.MustUpgrade == true)
                        .Select(x => x.Version).ToList().Where(x => (new Version(x) > _currentversion));
                if (relevantVersions.Any())
                {
                    latestVersion = relevantVersions.OrderBy(x => new Version(x)).Last();
                }
            }
            // Returns true whenever a mandatory newer version exists, whether or not the updater
            // service runs and whatever the prompt result. Without the service, the user is told
            // to upgrade the server first.
            if (!string.IsNullOrEmpty(latestVersion))
            {
                if (IsAxisUpdaterServiceAvailable())
                {
                    AskPromptsForUpdate(latestVersion, true);
                    return true;
                }
                AxisMessageBox.Show($"A new version {latestVersion} of AXIS is available. Please perform the upgrade on the server first before you can continue.", "Axis Upgrade", AxisMessageBoxOkButtonText.OK, cancelVisible: false);
                return true;
            }
            return false;
        }

        private static string GetServerUpdateVersion()
        {
            string latestVersion = null;
            using (var db = new TALLARIOEntities())
            {
                // Only rows that are downloaded, not skipped and not yet performed count. Like the
                // mandatory check, it relies on _currentversion having been set by an earlier
                // SetVersions.
                var relevantVersions = db.SoftwareVersions
                    .Where(x => x.IsUpgradePerformed == false && ((DownloadStatus)x.DownloadStatus) == DownloadStatus.Downloaded && !x.IsVersionSkipped)
                    .Select(x => x.Version).ToList()
                    .Where(x => new Version(x) > _currentversion);
                if (relevantVersions.Any())
                {
                    latestVersion = relevantVersions.OrderBy(x => new Version(x)).Last();
                }
            }
            return latestVersion;
        }

        public static bool CheckForNewServerUpdate()
        {
            var latestVersion = GetServerUpdateVersion();
            // Short-circuits, so no prompt appears when no version qualifies.
            return !string.IsNullOrEmpty(latestVersion) && AskPromptsForUpdate(latestVersion, true);
        }

        /// <summary>
        /// Skips every version check and installs the given file through the temp copy.
        /// </summary>
        public static bool LaunchInstallation(string filePath)
        {
            return LaunchInstaller(CopyToLocal(filePath));
        }

        public static bool IsAxisUpdaterServiceAvailable()
        {
            using (var sc = new ServiceController("AxisUpdaterService"))
            {
                try
                {
                    // Reading Status on a service that is not installed throws, which is logged
                    // and treated as unavailable. An installed but stopped service also gives
                    // false.
                    if (sc.Status == ServiceControllerStatus.Running)
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                    LogManager.WriteLog(LoggingKey.Debug, LogSeverityEnum.Error, "Software Upgrader: Axis Updater Service not Installed");
                    return false;
                }
            }
            return false;
        }
    }
}
