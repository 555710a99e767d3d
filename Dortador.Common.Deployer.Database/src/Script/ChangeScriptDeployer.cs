/*
 * Upgrades a SQL Server database by running the embedded update scripts that are newer than the
 * version stored in CompanyStore. DeployScripts first loads the script list and the stored version
 * through IsDeploymentNeeded. It then starts an UpdateSentinel and blocks until the sentinel
 * reports that no ##Locker table exists. Next it creates ##Locker on its own connection and runs
 * each newer script in version order, each in its own transaction together with the version
 * update, and re-reads the stored version after every script. Post-deployment scripts run only
 * when at least one script committed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Dortador.Common.Deployer.Database.Common;
using Dortador.Common.EntityFramework.Common;
using Dortador.Entity.Deployment.DeploymentContext;
using Dortador.Entity.Deployment.Entities;
using Dortador.Entity.Deployment.Repository;
using Axis.Shared.Common.Logging;
using Axis.WPF.Common.Helpers;
using AxisSplashScreen;
using System.Data.Entity.Core;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using Utilities = Dortador.Common.Deployer.Database.Common.Utilities;

namespace Dortador.Common.Deployer.Database.Script
{
    public class ChangeScriptDeployer
    {
        /// <summary>
        /// Creates a global temporary table in tempdb, which every session can see. Its presence is
        /// what UpdateSentinel polls for; DeployScripts drops it when the update ends, and at the
        /// latest it goes with the session that created it.
        /// </summary>
        public const string LockCreateTable = "Create table ##Locker (locked bit)";
        public const string LockDropTable = "Drop table ##Locker";

        public const string GetDbVersion = "" +
                                       "If (Exists(Select 1 "+
                                       "from sys.columns "+
                                       "where object_id = OBJECT_ID('CompanyStore') "+
                                       "and Name = 'DbVersion')) Begin "+
                                       "exec('Select DbVersion "+
                                       "From CompanyStore "+
                                       "Where IsInstalledStore=1') "+
                                       "End Else Begin Select '0.0.0.0' End";

        public const string CheckLockTableExists = "Select '1' From\t" +
                                                   "tempdb.sys.tables Where\t" +
                                                   "name = '##Locker'";

        public const string StartDeployingScripts = "Starting Database Update at {0}";
        public const string LeavingDeployingScripts = "Leaving Database Update at {0}";
        public const string CurrentDatabaseVersion = "Current local  database version:  {0}";
        public const string DeploymentProcessTook = "The entire deployment process took:  {0} milliseconds";
        public const string ErrorGettingCurrentDbVersion = "There was an exception thrown while getting the databases version";
        public const string ErrorDatabaseColumnDoesntExist = "A column that was being looked for doesn't exist.";
        /// <summary>
        /// Stripped from each update script's resource name, and what remains must parse as a
        /// Version; for example, a name ending in DatabaseUpdateScripts.2.1.0.3 yields 2.1.0.3.
        /// </summary>
        public const string UpdateScriptPath = "Dortador.Common.Deployer.Database.Script.DatabaseUpdateScripts.";
        public const string UpgradingFromVersionXToVersionY = "Upgrading version {0} to version {1}";
        public const string DoneUpgradingFromVersionXToVersionY = "Done upgrading version {0} to version {1}";
        public const string UpgradeTime = "It took {0} milliseconds to upgrade to version {1}";
        public const string ErrorUpgrading = "There was an error upgrading to version {0}";
        public const string NoUpdateScripts = "No database update scripts are embedded, so none were run";
        /// <summary>
        /// Runs in the same transaction as the script it records, so the stored version moves only
        /// when that script commits.
        /// </summary>
        public const string UpgradeSql = "Update CompanyStore Set DBVersion = '{0}' Where IsInstalledStore=1";
        public const string ErrorRunningQuery = "There was an error running the following query:\r\n{0}" +
                                                "In script:  {1}\r\n" +
                                                "The exception was:\r\n{2}";

        private readonly string _connectionString;
        /// <summary>
        /// Set by the sentinel's ready event; DeployScripts blocks on it before it touches the
        /// database.
        /// </summary>
        private WaitHandle _waitingForDB;
        /// <summary>
        /// Set, together with _waitingForDB, when the sentinel's check fails; DeployScripts throws
        /// it once the wait ends.
        /// </summary>
        private Exception _sentinelError;
        private UpdateSentinel _updateSentinel;
        /// <summary>
        /// Filled by IsDeploymentNeeded and re-read after each script, so the log lines and the
        /// skip check inside the loop use the latest committed version.
        /// </summary>
        private Version _currrentDbVersion;
        /// <summary>
        /// Maps each script version to its full resource name. IsDeploymentNeeded fills it, so that
        /// method has to run before anything reads this map.
        /// </summary>
        private Dictionary<Version, string>  _updateScriptDictionary;
        private static readonly AxisSplashScreen.ISplashScreen _splashScreen = SplashScreenFactory.GetSplashScreen();

        public ChangeScriptDeployer(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Polls first after 5 seconds, for three checks, doubling the wait each time. The sentinel
        /// gets its own connection, separate from the one that later creates ##Locker.
        /// </summary>
        private void ConfigureUpdateSentinel()
        {
            _waitingForDB = new ManualResetEvent(false);
            var connection = new SqlConnection(_connectionString);
            _updateSentinel = new UpdateSentinel(connection, new TimeSpan(0,0,5), 3);
            _updateSentinel.DatabaseAvailableForUpdate +=
                () => ((ManualResetEvent)_waitingForDB).Set();
            _updateSentinel.Error +=
                exception =>
                {
                    LogManager.WriteException(exception, "There was an error verifying the database's state for database update");
                    // Raised on the timer thread, where a throw would be lost and leave the wait
                    // below blocked; the exception is handed to the waiting thread instead.
                    _sentinelError = new DbUpdateException("There was an error verifying the database's state for database update", exception);
                    ((ManualResetEvent)_waitingForDB).Set();
                };
            // Only starts the timer and returns at once; the actual wait happens on _waitingForDB
            // inside DeployScripts.
            _updateSentinel.WaitForReady();
        }

        /// <summary>
        /// Returns SameVersion when no script is newer, and NewVersionDeployed once any script
        /// commits; scriptsRan counts the committed scripts. A failing script's exception
        /// propagates after rollback, so later scripts and the post-deployment scripts do not run.
        /// </summary>
        public DacDeployStatus DeployScripts(out int scriptsRan)
        {
            DacDeployStatus returnStatus = DacDeployStatus.SameVersion;
            scriptsRan = 0;
            // Also fills _updateScriptDictionary and _currrentDbVersion, which every step below
            // relies on.
            if (IsDeploymentNeeded() == false)
            {
                return returnStatus; // No deployment is needed, so we are returning the status showing that the same database is installed
            }

            ConfigureUpdateSentinel();

            _splashScreen.SetStatus("Preparing database update scripts");
            LogManager.WriteLog(LogSeverityEnum.Information,
                                string.Format(StartDeployingScripts,
                                              DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss.ffff")));

            Stopwatch sw = Stopwatch.StartNew();

            var maxVersion = _updateScriptDictionary.Max(kvp => kvp.Key);

            _splashScreen.SetStatus("Verifying that the database is in an updatable state");
            // Blocks until the sentinel sees no ##Locker, or its check fails or runs out of tries.
            _waitingForDB.WaitOne();
            if (_sentinelError != null) throw _sentinelError;

            using (SqlConnection connection = new SqlConnection(_connectionString))
            {
                bool lockCreated = false;
                try
                {
                    _splashScreen.SetStatus("Updating database");
                    CheckConnectionState(connection);
                    // Creating ##Locker marks this update as in progress for other updaters'
                    // sentinels. CheckConnectionState must run first because the command needs an
                    // open connection, and creation fails if the table already exists.
                    CreateLockTable(connection);
                    lockCreated = true;
                    if (maxVersion > _currrentDbVersion)
                    {
                        foreach (var script in _updateScriptDictionary.OrderBy(vp => vp.Key).Where(vp => vp.Key > GetCurrentDbVersion(_connectionString)))
                        {
                            bool error = false;
                            // A second guard, this time against the cached version, which is
                            // refreshed at the end of each pass.
                            if (_currrentDbVersion < script.Key )
                            {
                                _splashScreen.SetStatus(UpgradingFromVersionXToVersionY,
                                                        _currrentDbVersion, script.Key);
                                // One transaction per script, so a failing script leaves neither
                                // partial changes nor a new version number.
                                var transaction = connection.BeginTransaction();
                                StreamReader sqlReader;
                                // When no resource name matches, nothing runs, the transaction is
                                // disposed uncommitted and the stored version stays the same.
                                if (Utilities.DoesUpdateScriptContainSql(script.Value, out sqlReader))
                                {
                                    LogManager.WriteLog(LogSeverityEnum.Information,
                                                        string.Format(
                                                            UpgradingFromVersionXToVersionY,
                                                            _currrentDbVersion, script.Key));
                                    Stopwatch upgradeTime = Stopwatch.StartNew();
                                    try
                                    {
                                        ExecuteSqlBatch(sqlReader, connection, script.Key, transaction);
                                        // The version is written only after all batches succeed,
                                        // and inside the same transaction.
                                        UpdateDbVersion(connection, script.Key, transaction);
                                        returnStatus = DacDeployStatus.NewVersionDeployed;
                                        scriptsRan += 1;
                                    }
                                    catch (Exception ex)
                                    {
                                        // The flag tells the finally block to roll back; the
                                        // rethrow then ends the loop and DeployScripts.
                                        error = true;
                                        LogManager.WriteLog(LogSeverityEnum.Error,
                                                            string.Format(ErrorUpgrading,
                                                                          script.Key) + ":" +
                                                                          ex.Message +
                                                                          Environment.NewLine + ex);
                                        throw;
                                    }
                                    finally
                                    {
                                        if (error == false)
                                        {
                                            transaction.Commit();
                                        }
                                        else
                                        {
                                            transaction.Rollback();
                                        }

                                        // Timing is logged for failed scripts as well, because
                                        // this runs in finally.
                                        upgradeTime.Stop();
                                        LogManager.WriteLog(LogSeverityEnum.Information,
                                                            string.Format(DoneUpgradingFromVersionXToVersionY,
                                                                          _currrentDbVersion, script.Key));
                                        LogManager.WriteLog(LogSeverityEnum.Information,
                                                            string.Format(UpgradeTime,
                                                                          upgradeTime.ElapsedMilliseconds,
                                                                          script.Key));
                                    }
                                }
                                transaction.Dispose();
                            }
                            _currrentDbVersion = GetCurrentDbVersion(_connectionString);
                        }
                    }
                }finally
                {
                    // Close only returns the session to the pool, where ##Locker would outlive this
                    // update, so the table is dropped first. Only this updater's own table is
                    // dropped, and not after a fatal error has closed the connection, which ends
                    // the session and the table with it.
                    if (lockCreated && connection.State == ConnectionState.Open)
                    {
                        using (SqlCommand cmd = new SqlCommand(LockDropTable, connection))
                            cmd.ExecuteNonQuery();
                    }
                    connection.Close();
                }
            }
            
            // Does work only when at least one script committed, and uses a new connection after
            // this one has closed.
            RunPostDeploymentScripts(returnStatus, _connectionString);

            sw.Stop();

            LogManager.WriteLog(LogSeverityEnum.Information,
                                string.Format(LeavingDeployingScripts,
                                              DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss.ffff")));
            LogManager.WriteLog(LogSeverityEnum.Information,
                                string.Format(DeploymentProcessTook, sw.ElapsedMilliseconds));

            return returnStatus;
        }

        private bool IsDeploymentNeeded()
        {
            var updateScripts = Utilities.DatabaseUpdateScripts;
            _updateScriptDictionary = new Dictionary<Version, string>();
            updateScripts.ForEach(s => _updateScriptDictionary.Add(new Version(s.Replace(UpdateScriptPath, string.Empty)), s));
            if (_updateScriptDictionary.Count == 0)
            {
                LogManager.WriteLog(LogSeverityEnum.Information, NoUpdateScripts);
                return false;
            }
            var maxVersion = _updateScriptDictionary.Max(kvp => kvp.Key);
            _currrentDbVersion = GetCurrentDatabaseVersion(_connectionString);
            return (maxVersion > _currrentDbVersion);
        }

        /// <summary>
        /// Runs every post-deployment resource in list order, outside any transaction and with no
        /// script version for error messages.
        /// </summary>
        private void RunPostDeploymentScripts(DacDeployStatus deploymentStatus, string connectionString)
        {
            if (deploymentStatus == DacDeployStatus.NewVersionDeployed)
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    var scripts = Utilities.PostDeploymentScripts;
                    foreach (var script in scripts)
                    {
                        CheckConnectionState(connection);
                        var sqlStream = Utilities.GetStreamFromAssembly(script);
                        // The stream is null when the name is blank or not registered, and that
                        // script is then skipped.
                        if (sqlStream != null)
                        {
                            ExecuteSqlBatch(sqlStream, connection);
                        }
                    }
                }
            }
        }

        private void CheckConnectionState(IDbConnection connection)
        {
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
            }
        }

        /// <summary>
        /// Reads the whole script, splits it on GO and runs each batch in order on the given
        /// connection, enlisting the transaction when one is passed. The first failing batch stops
        /// the rest and is reported with its text, the script version (empty when there is none)
        /// and the server's message.
        /// </summary>
        private void ExecuteSqlBatch(StreamReader sqlReader, SqlConnection connection, Version version = null, SqlTransaction transaction = null)
        {
            var sql = sqlReader.ReadToEnd();
            var queries = Utilities.SplitSqlScriptByGoKeyword(sql);
            using (var cmd = new SqlCommand())
            {
                cmd.Connection = connection;
                queries.ToList().ForEach(com =>
                    {
                        try
                        {
                            if (transaction != null)
                            {
                                cmd.Transaction = transaction;
                            }
                            cmd.CommandText = com;
                            // Each batch may run for up to 120 seconds.
                            cmd.CommandTimeout = 120;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(string.Format(ErrorRunningQuery,
                                                               com,
                                                               version == null
                                                                   ? string.Empty
                                                                   : version.ToString(),
                                                               ex.Message));
                        }
                    });
            }
        }

        private void CreateLockTable(SqlConnection con)
        {
            using (SqlCommand cmd = new SqlCommand(LockCreateTable, con))
                cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads the stored version with plain ADO.NET on its own connection. It takes the greatest
        /// returned value by comparing the values as strings, then parses it.
        /// </summary>
        private Version GetCurrentDatabaseVersion(string connection)
        {
            using (SqlConnection sqlConnection = new SqlConnection(connection))
            {
                CheckConnectionState(sqlConnection);
                List<string> storeVersions = new List<string>();
                using (SqlCommand cmd = new SqlCommand(GetDbVersion, sqlConnection))
                using (SqlDataReader sdr = cmd.ExecuteReader())
                    while (sdr.Read())
                        storeVersions.Add(sdr[0].ToString());
                string dbVersion = storeVersions.Max();
                return new System.Version(dbVersion);
            }
        }

        private Version GetCurrentDbVersion(string connection)
        {
            Version companyVersion = new Version();
            try
            {
                using (var companyRepo = new CompanyStoreRepo(new DatabaseFactory<DeployerContext>().Get(connection)))
                {
                    var companyStoreVersions = companyRepo.ObjectContext.ExecuteStoreQuery<string>(GetDbVersion).ToList();
                    List<Version> companyVersions = new List<Version>();
                    companyStoreVersions.ForEach(v=>companyVersions.Add(new Version(v)));
                    companyVersion = companyVersions.Max();
                }
            }
            catch (Exception ex)
            {
                var ece = ex as EntityCommandExecutionException;
                var sqlE = ex as SqlException;
                //
                // We are not sure why sometimes the exception is an embeded Entity Connection exception
                // the inner exception of that is the SqlException, but sometimes this is the actual exception thrown
                // return sqlException 207--the DbVersion column isn't there.
                //
                if ((ece != null && ece.InnerException is SqlException) || sqlE != null)
                {
                    // Takes the SqlException from whichever of the two forms arrived.
                    sqlE = sqlE ?? ((SqlException) ece.InnerException);
                    if (sqlE.Number == 207)
                    {
                        LogManager.WriteLog(
                            LogSeverityEnum.Information, ErrorDatabaseColumnDoesntExist + "SQL Exception: " + sqlE);
                        return new Version();
                    }
                }
                // Any other failure, such as an empty or unparsable value or a connection error,
                // is not a version, so it is passed on rather than read as 0.0.
                throw;
            }
            finally
            {
                // Logs the version on every exit; on the 207 path it logs 0.0.
                LogManager.WriteLog(LogSeverityEnum.Information,
                                    string.Format(CurrentDatabaseVersion, companyVersion));
            }
            return companyVersion;
        }

        /// <summary>
        /// Writes the new version inside the script's transaction. Error 207, an invalid column
        /// name, is ignored, so a script can commit while DbVersion does not exist yet.
        /// </summary>
        private void UpdateDbVersion(SqlConnection connection, Version upGradeVersion, SqlTransaction transaction)
        {
            var updateSql = string.Format(UpgradeSql, upGradeVersion);
            try
            {
                using (var cmd = new SqlCommand(updateSql, connection, transaction))
                    cmd.ExecuteNonQuery();
            }
            catch (SqlException e)
            {
                if (e.Number != 207)
                    throw;
            }
        }
    }
}
