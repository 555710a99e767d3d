using System.Windows;

namespace VALSAVEX.Common.Infrastructure.Dialogs
{
    /// <summary>
    /// A message with one confirming choice (OK, Browse, Install, Yes or Continue) and, unless
    /// cancelVisible is false, a way to cancel.
    /// </summary>
    public static class AxisMessageBox
    {
        /// <summary>
        /// The result named like the confirming choice when the user confirms, else Cancel.
        /// </summary>
        public static AxisMessageBoxResult Show(string message, string title, AxisMessageBoxOkButtonText okButtonText, bool cancelVisible = true)
        {
            var answer = MessageBox.Show(message, title, cancelVisible ? MessageBoxButton.OKCancel : MessageBoxButton.OK);
            if (answer != MessageBoxResult.OK)
            {
                return AxisMessageBoxResult.Cancel;
            }

            return (AxisMessageBoxResult)System.Enum.Parse(typeof(AxisMessageBoxResult), okButtonText.ToString());
        }
    }
}
