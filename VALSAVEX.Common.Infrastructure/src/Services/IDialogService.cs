using System;

namespace VALSAVEX.Common.Infrastructure.Services
{
    /// <summary>
    /// Shows dialog view models over the main window. The call returns at once; the owner stays
    /// disabled until the dialog closes, and then onClose runs.
    /// </summary>
    public interface IDialogService
    {
        void ShowModalDialog(IDialogViewModel viewModel, Action onClose);

        /// <summary>
        /// Shows the dialog over the dialog already open (such as a message over a blocking
        /// "please wait" dialog).
        /// </summary>
        void ShowSecondModalDialog(IDialogViewModel viewModel, Action onClose);

        /// <summary>
        /// Asks a yes/no question; runs onYes or onNo with the answer.
        /// </summary>
        void ShowConfirmationDialog(string message, Action onYes, Action onNo);
    }
}
