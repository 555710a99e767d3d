/*
 * Carries the message text that a confirmation dialog presents to the user.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public class ConfirmationDialogRequestModel
    {
        public string Message { get; set; }
    }
}
