/*
 * Carries the message text that an information dialog presents to the user.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public class InformationDialogRequestModel
    {
        public string Message { get; set; }
    }
}
