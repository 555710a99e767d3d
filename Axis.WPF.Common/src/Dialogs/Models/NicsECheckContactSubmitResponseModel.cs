/*
 * Adds nothing beyond IsSubmitted, which reports whether the user submitted the contact details.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public class NicsECheckContactSubmitResponseModel : BaseDialogResponseModel
    {
    }
}
