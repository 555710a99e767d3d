/*
 * Supplies the form field under review, its contents, and any existing auditor name and notes.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public class E4473ReviewDialogRequestModel
    {
        public string AuditorName { get; set; }
        public string AuditorNotes { get; set; }
        public string E4473Field { get; set; }
        public string FieldContents { get; set; }
    }
}
