/*
 * Carries only the inherited submitted flag back from the Form 3310 dialog.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public class Form3310DialogResponseModel : BaseDialogResponseModel
    {     
    }
}
