/*
 * Supplies a text-entry dialog's header, the label of its text box, the starting text and,
 * optionally, the longest text allowed and the text box's width.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public class TextEntryDialogRequestModel
    {
        public string Message { get; set; }
        public string TextBoxLabel { get; set; }
        public string Header { get; set; }
        public int? MaxTextLength { get; set; }
        public int? TextBoxWidth { get; set; }
    }
}
