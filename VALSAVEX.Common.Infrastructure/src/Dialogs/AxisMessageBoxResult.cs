/*
 * Message box outcomes: every confirming-button caption plus Cancel.
 */
namespace VALSAVEX.Common.Infrastructure.Dialogs
{
    public enum AxisMessageBoxResult
    {
        OK,
        Browse,
        Install,
        Yes,
        Cancel,
        Continue
    }
}
