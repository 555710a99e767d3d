namespace AxisSplashScreen
{
    /// <summary>
    /// A splash screen that reports startup progress.
    /// </summary>
    public interface ISplashScreen
    {
        /// <summary>
        /// The name of the application that is currently being displayed.
        /// </summary>
        string ApplicationName { get; }

        /// <summary>
        /// Sets the current status of the splash screen.
        /// </summary>
        /// <param name="status">Status message.</param>
        void SetStatus(string status);

        /// <summary>
        /// Sets the current status of the splash screen.
        /// </summary>
        /// <param name="formatStatus">The status message.</param>
        /// <param name="formatArgs">Optional arguments for the status message.</param>
        void SetStatus(string formatStatus, params object[] formatArgs);

        /// <summary>
        /// Destroys the splash screen.
        /// </summary>
        void Destroy();
    }
}
