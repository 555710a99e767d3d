/*
 * Gives every dialog response a shared IsSubmitted flag, false until a dialog sets it.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public abstract class BaseDialogResponseModel
    {
        public bool IsSubmitted { get; set; }
    }
}
