namespace Dortador.Common.Deployer.Database.Common
{
    /// <summary>
    /// The code will wait until it gets the event, polling an underlying resource at intervals and then invoke
    /// the event upon  ready.
    /// </summary>
    internal interface IUpdateSentinel
    {
        /// <summary>
        /// The event fired when the DB is ready to be upgraded
        /// </summary>
        event ReadyForUpdate DatabaseAvailableForUpdate;

        /// <summary>
        /// The event fired when checking the DB's state fails
        /// </summary>
        event ExceptionThrown Error;

        /// <summary>
        /// Starts the polling
        /// </summary>
        void WaitForReady();
    }
}
