using System.Windows;
using Control = System.Windows.Controls.Control;

namespace VALSAVEX.Common.Infrastructure.Controls.StringItemsGridControl
{
    /// <summary>
    /// Interaction logic for AutoClosingDialog.xaml
    /// </summary>
    public partial class AutoClosingDialog
    {
        /// <summary>
        /// Dialog Window that autocloses after the given interval has passed
        /// </summary>
        /// <param name="message"></param>
        /// <param name="interval"></param>
        /// <param name="parent"></param>
        public AutoClosingDialog(string message, double interval, Control parent)
        {
            InitializeComponent();
            Message.Text = message;

            // The owner is needed for CenterOwner to place the dialog over the parent window.
            Owner = Window.GetWindow(parent);
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStyle = WindowStyle.None;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;

            //Create a Timer that will raise an event after the given interval
            var timer = new System.Timers.Timer(interval);
            // A single tick is enough; without this the dialog would try to close again every
            // interval.
            timer.AutoReset = false;
            // Elapsed is raised on a thread-pool thread, so closing has to be passed back to the
            // window's dispatcher.
            timer.Elapsed += (sender, args) => TimesUp();
            timer.Start();

        }

        private void TimesUp()
        {
            Dispatcher.Invoke(Close);
        }

    }
}
