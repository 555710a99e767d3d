/*
 * Polls tempdb on a timer for the ##Locker global temporary table. It raises
 * DatabaseAvailableForUpdate once the table is absent, or Error when a check fails or the checks
 * run out. WaitForReady only starts the timer, and every tick runs on a timer thread, so the
 * subscriber must wait on its own signal. While the table is present, the interval doubles after
 * each check.
 */
using System;
using System.Data;
using System.Timers;

namespace Dortador.Common.Deployer.Database.Common
{
    /// <summary>
    /// Checks for a lock table to exist 
    /// </summary>
    public class UpdateSentinel : IUpdateSentinel, IDisposable
    {
        /// <summary>
        /// AutoReset is false, so the timer fires once per Start. It is restarted only while the
        /// lock is seen, so no checks run after the ready event.
        /// </summary>
        private readonly Timer _checkTimer;
        private readonly IDbConnection _connection;
        private const string _tableCheck = "Select 1 from tempdb.sys.tables where name = '##Locker'";
        private readonly int _numChecks;
        /// <summary>
        /// Held per instance, so each sentinel starts its own count from zero.
        /// </summary>
        private int _checksSoFar = 0;
        private ReadyForUpdate _updateEvent;
        /// <summary>
        /// Creates a new UpdateSentinel
        /// </summary>
        /// <param name="connection">the connection to monitor for updatability</param>
        /// <param name="initialCheckTime">starting time to check - doubles each check</param>
        /// <param name="numberChecks">number of times to check</param>
        public UpdateSentinel(IDbConnection connection, TimeSpan initialCheckTime, int numberChecks)
        {
            // A zero interval is rejected, and the interval doubles from this starting value.
            if (initialCheckTime == TimeSpan.Zero)
            {
                throw new ArgumentOutOfRangeException("initialCheckTime", initialCheckTime,
                                                      "initialCheckTime must be a nonzero value - 1s is suggested.");
            }
            if (numberChecks < 1)
            {
                throw new ArgumentOutOfRangeException("numberChecks", numberChecks,
                                                      "numberChecks must be at least one");
            }
            _connection = connection;
            // Opened here once and reused by every check.
            if (_connection.State != ConnectionState.Open)
            {
                _connection.Open();
            }
            _numChecks = numberChecks;
            _checkTimer = new Timer();
            _checkTimer.AutoReset = false; // It will need to be explicitly told to reset
            _checkTimer.Interval = initialCheckTime.TotalMilliseconds;
            _checkTimer.Elapsed += CheckForLockTable;
        }

        /// <summary>
        /// Code run on the interval.  Checks if the database is ready to be modified.
        /// </summary>
        private void CheckForLockTable(object sender, EventArgs eventArgs)
        {
            // Example with 5 seconds and three checks: the ticks at 5, 15 and 35 seconds see the
            // lock, and the tick at 75 seconds raises a TimeoutException.
            if (_checksSoFar >= _numChecks)
            {
                _checkTimer.Stop();
                _error(new TimeoutException("The Database Update was unable to safely modify the database in the allotted time"));
                return;
            }

            try
            {
                if (isLockTableExtant() == false) // No one is using). Signal to DAC Deployer that its client can use database and  stop the timer.
                {
                    _updateEvent();
                }
                else // It's in use still by another client, let the timer run out, reset timer and turn it back on (will be diff threads so not concerned about missed executing)
                {
                    _checksSoFar++;
                    _checkTimer.Stop();
                    // Doubling spreads the checks out: 5, then 10, then 20 seconds, and so on.
                    _checkTimer.Interval = _checkTimer.Interval*2; // check less frequently because everyone is hitting the database, don't want be annoying
                    _checkTimer.Start();
                }
            }
            catch (Exception exception) // any exception would leave the database locked for ever. have to  make signal  go off so database upgrade will go off.
            {
                // Any failure during a check, including one thrown by the ready handler, is passed
                // to Error instead of escaping the timer thread.
                _error(exception);
            }
        }

        /// <summary>
        /// Checks on the database at intervals to see if it's updatable
        /// </summary>
        public void WaitForReady()
        {
            _checkTimer.Start();
        }



        /// <summary>
        /// Checks the the database to see if it is safe
        /// to upgrade
        /// </summary>
        private bool isLockTableExtant()
        {
            using (var command = _connection.CreateCommand())
            {
                command.CommandText = _tableCheck;
                // ExecuteScalar returns null when the query yields no row, which means no ##Locker
                // exists.
                return command.ExecuteScalar() != null;
            }
        }

        /// <summary>
        /// The accessors forward to private delegate fields, which the tick invokes directly.
        /// </summary>
        public event ReadyForUpdate DatabaseAvailableForUpdate { add { _updateEvent += value; } remove { _updateEvent -= value; }}
        private event ExceptionThrown _error;
        public event ExceptionThrown Error { add { _error += value; } remove { _error -= value; }}

        /// <summary>
        /// Disposing stops and releases the timer only.
        /// </summary>
        public void Dispose()
        {
            _checkTimer.Dispose();
        }
    }
}
