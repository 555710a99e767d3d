/*
 * Returns the auditor name and notes entered in the review dialog, with IsSubmitted.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public class E4473ReviewDialogResponseModel : BaseDialogResponseModel
    {
        public string AuditorNotes { get; set; }
        public string AuditorName { get; set; }

    }
}
