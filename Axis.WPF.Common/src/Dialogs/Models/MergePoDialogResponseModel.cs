/*
 * Returns the number for the merged purchase order and the ID of the order chosen as its master.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public class MergePoDialogResponseModel : BaseDialogResponseModel
    {
        public string PoNumber { get; set; }
        public long MasterPoId { get; set; }
    }
}
