/*
 * Adds nothing beyond IsSubmitted, which alone reports whether the user confirmed.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    
    public class ConfirmationDialogResponseModel : BaseDialogResponseModel
    {
        
    }
}
