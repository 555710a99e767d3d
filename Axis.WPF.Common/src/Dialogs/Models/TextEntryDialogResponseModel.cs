/*
 * Returns the text the user entered, with the submitted flag.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public class TextEntryDialogResponseModel : BaseDialogResponseModel
    {
        public string Message { get; set; }
    }
}
