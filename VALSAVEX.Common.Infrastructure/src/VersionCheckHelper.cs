/*
 * Decides at run time whether the running application may keep going. Once a day, at a set time,
 * it asks ClickOnce for a newer deployment and shuts the application down if one is found or the
 * check fails. On every call it also compares the data layer version given at start-up with the
 * version stored for the active company store in the database, and on any difference it shows a
 * message and shuts down. Initialize must run first, because it stores the company, store,
 * application type, version and first check time in static fields that DoVersionCheck and the
 * database query read. A call to DoVersionCheck that finds the lockout flag set returns at once,
 * and the flag stays set after a shutdown is requested.
 */
using System;
using System.Linq;
using System.Windows;
using TALLARIO.DataLayer;

namespace VALSAVEX.Common.Infrastructure
{
    public static class VersionCheckHelper
    {
        /// <summary>
        /// Selects which stored version column the database comparison uses: Register reads
        /// RegisterVersion, and any other value reads DataCenterVersion.
        /// </summary>
        public enum ApplicationType
        {
            DataCenter = 0,
            Register = 1
        }

        /// <summary>
        /// Set while DoVersionCheck runs. It is cleared only at the end of a pass that requested no
        /// shutdown.
        /// </summary>
        private static bool _isLockoutVersionCheck = false;
        private static string _dataLayerVersion = String.Empty;
        /// <summary>
        /// The wall-clock time at or after which the next ClickOnce check is due. It moves forward
        /// one day at a time.
        /// </summary>
        private static DateTime _dateTimeNextClickOnceCheck;
        private static int _companyID;
        private static int _storeID;
        private static ApplicationType _appType;

        /// <summary>
        /// initialize the version check settings
        /// </summary>
        public static void Initialize(string dataLayerVersion, DateTime timeOfClickOnceCheck, int companyID, int storeID, ApplicationType appType)
        {
            _companyID = companyID;
            _storeID = storeID;
            _dataLayerVersion = dataLayerVersion;
            _appType = appType;
            DateTime dateTimeInstalled = DateTime.Now;
            // Only the time of day is kept from timeOfClickOnceCheck. For example, starting at
            // 14:00 with a check time of 03:00 gives today at 03:00, which has already passed, so
            // the next check becomes tomorrow at 03:00. Starting at 01:00, it stays today at
            // 03:00.
            _dateTimeNextClickOnceCheck = dateTimeInstalled.Date + timeOfClickOnceCheck.TimeOfDay;
            if (dateTimeInstalled > _dateTimeNextClickOnceCheck)
            {
                //Install was performed after the time of day we require a version check.
                _dateTimeNextClickOnceCheck = _dateTimeNextClickOnceCheck.AddDays(1);
            }
        }

        /// <summary>
        /// performs the version check
        /// </summary>
        public static void DoVersionCheck()
        {
            if (_isLockoutVersionCheck)
                return;
            _isLockoutVersionCheck = true;

            try
            {
                // Before the due time, only the database comparison below runs.
                if (DateTime.Now >= _dateTimeNextClickOnceCheck)
                {
                    if (CheckIfNewClickOnceVersionAvailable())
                    {
                        DoWhenNewClickOnceDetected();
                        // Returns without clearing the lockout, so no later pass runs while
                        // shutdown proceeds.
                        return;
                    }
                    else
                    {
                        SetNextVersionCheckDateTime();
                    }
                }

                //check the data layer version
                string dlVersion = GetDataLayerVersion();
                string dbVersion = GetDatabaseVersion();
                // The string comparison is exact and case-sensitive, so "1.2" and "1.2.0" count as
                // different and trigger the exit prompt.
                if (dlVersion != dbVersion)
                {
                    PromptForAppExit();
                    return;
                }
            }
            catch (Exception)
            {
            }

            // Any exception, including a failed database query, is swallowed, so the pass ends
            // quietly and the flag is cleared for the next call.
            _isLockoutVersionCheck = false;
        }

        /// <summary>
        /// Advances from the previously scheduled time rather than from now. After a gap of several
        /// days, the new time can still lie in the past, so the ClickOnce check repeats on later
        /// calls, one day per call, until it catches up.
        /// </summary>
        private static void SetNextVersionCheckDateTime()
        {
            //it's been 24 hours since the last check for an update
            _dateTimeNextClickOnceCheck = _dateTimeNextClickOnceCheck.AddDays(1);
        }

        private static void DoWhenNewClickOnceDetected()
        {
            // Invoke runs the shutdown on the application's dispatcher thread and waits for it, so
            // the call works from any thread.
            Application.Current.Dispatcher.Invoke(delegate
            {
                Application.Current.Shutdown();
            });
        }

        private static bool CheckIfNewClickOnceVersionAvailable()
        {
            // A failed check of a ClickOnce (network) deployment is treated as "update available";
            // an installation that is not network deployed has no ClickOnce update.
            bool isAvailable = System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed;

            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                try
                {
                    System.Deployment.Application.UpdateCheckInfo info = System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CheckForDetailedUpdate();

                    // Only a completed check that reports no update clears the flag. Each caught
                    // exception below leaves it as it was set above.
                    if (!info.UpdateAvailable)
                    {
                        isAvailable = false;
                    }
                }
                catch (System.Deployment.Application.DeploymentDownloadException dde)
                {
                    Axis.Shared.Common.Logging.LogManager.WriteLog(Axis.Shared.Common.Logging.LogSeverityEnum.Warning, "The new version of the application cannot be downloaded at this time. \n\nPlease check your network connection, or try again later. Error: " + dde.Message);
                }
                catch (System.Deployment.Application.InvalidDeploymentException ide)
                {
                    Axis.Shared.Common.Logging.LogManager.WriteLog(Axis.Shared.Common.Logging.LogSeverityEnum.Warning, "Cannot check for a new version of the application. The ClickOnce deployment is corrupt. Please redeploy the application and try again. Error: " + ide.Message);
                }
                catch (InvalidOperationException ioe)
                {
                    Axis.Shared.Common.Logging.LogManager.WriteLog(Axis.Shared.Common.Logging.LogSeverityEnum.Warning, "This application cannot be updated. It is likely not a ClickOnce application. Error: " + ioe.Message);
                }
                catch (Exception exc)
                {
                    Axis.Shared.Common.Logging.LogManager.WriteException(exc, "Exception Occurred:");
                }
            }
            return isAvailable;
        }

        public static void PromptForAppExit()
        {
            const string msg = "The version of this application is incompatible with the database version.\r\nRestart this application to install the updated version.";

            // The message box blocks on the dispatcher thread until the user dismisses it, and
            // Shutdown runs only after that.
            Application.Current.Dispatcher.Invoke(delegate
            {
                MessageBox.Show(msg);
                Application.Current.Shutdown();
            });
        }

        private static string GetDatabaseVersion()
        {
            using(TALLARIOEntities entity = new TALLARIOEntities())
            {
                // Takes the first active row for the stored company and store IDs, projecting just
                // the two version columns.
                var result = (from cs in entity.CompanyStores
                    where cs.CompanyID == _companyID && cs.CompanyStoreID == _storeID && cs.Active
                    select new {cs.RegisterVersion, cs.DataCenterVersion}).FirstOrDefault();

                if (_appType == ApplicationType.Register)
                {
                    return result.RegisterVersion;
                }
                return result.DataCenterVersion;
            }
        }

        private static string GetDataLayerVersion()
        {
            return _dataLayerVersion;
        }

    }
}
