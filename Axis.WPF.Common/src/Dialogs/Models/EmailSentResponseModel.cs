/*
 * Carries only the inherited submitted flag back from the sent e-mail dialog.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public class EmailSentResponseModel : BaseDialogResponseModel
    {
        
    }
}
