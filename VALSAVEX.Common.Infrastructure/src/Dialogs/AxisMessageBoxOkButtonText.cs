/*
 * Choices for the caption of a message box's confirming button.
 */
namespace VALSAVEX.Common.Infrastructure.Dialogs
{
    public enum AxisMessageBoxOkButtonText
    {
        OK,
        Browse,
        Install,
        Yes,
        Continue
    }
}
