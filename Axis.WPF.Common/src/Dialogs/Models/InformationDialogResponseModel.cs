/*
 * Adds no fields, and only IsSubmitted comes back from the information dialog.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    
    public class InformationDialogResponseModel : BaseDialogResponseModel
    {
        
    }
}
