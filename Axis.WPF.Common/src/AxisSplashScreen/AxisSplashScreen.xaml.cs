/*
 * A borderless, centered window that shows the application name and a changing status line during
 * startup. The window is its own DataContext, so its bindings read its own properties. Callers on
 * any thread update it through SetStatus, which marshals to the window's dispatcher, and Destroy
 * shuts that dispatcher down.
 */
namespace AxisSplashScreen
{
    using System;
    using System.Windows;
    using System.Windows.Threading;

    /// <summary>
    /// Interaction logic for AXISSplashScreen.xaml
    /// </summary>
    public partial class AxisSplashScreen : Window, ISplashScreen
    {
        /// <summary>
        /// The current status of the splash screen.
        /// </summary>
        private static readonly DependencyProperty StatusProperty = DependencyProperty.Register(
            "Status",
            typeof(string),
            typeof(AxisSplashScreen),
            new PropertyMetadata("AXIS RETAIL SOLUTION"));

        /// <summary>
        /// The name of the application that is currently being displayed.
        /// </summary>
        public string ApplicationName { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        internal AxisSplashScreen()
        {
            // A missing "Application" entry in the application's properties yields an empty name.
            var app = Application.Current.Properties["Application"];
            ApplicationName = app == null ? "" : app.ToString();

            DataContext = this;
            InitializeComponent();
        }

        /// <summary>
        /// Private; written only through SetStatus, and shows the registered default until the
        /// first call.
        /// </summary>
        private string Status
        {
            get { return (string)this.GetValue(StatusProperty); }
            set { this.SetValue(StatusProperty, value); }
        }

        /// <summary>
        /// Sets the current status of the splash screen.  Thread safe.
        /// </summary>
        /// <param name="status">Status message.</param>
        public void SetStatus(string status)
        {
            // Dispatcher.Invoke runs the assignment on the window's thread and blocks the caller
            // until it finishes.
            this.Dispatcher.Invoke(
                new Action(() => Status = status));
        }

        /// <summary>
        /// Sets the current status of the splash screen.
        /// </summary>
        /// <param name="formatStatus">The status message.</param>
        /// <param name="formatArgs">Optional arguments for the status message.</param>
        public void SetStatus(string formatStatus, params object[] formatArgs)
        {
            // Formats on the caller's thread; for example ("Loading {0} of {1}", 3, 10) shows
            // "Loading 3 of 10".
            var status = string.Format(formatStatus, formatArgs);
            SetStatus(status);
        }

        /// <summary>
        /// Destroys the splash screen. Thread safe.
        /// </summary>
        public void Destroy()
        {
            // Stops the window's dispatcher, ending its message loop, rather than calling Close.
            this.Dispatcher.InvokeShutdown();
        }
    }
}
