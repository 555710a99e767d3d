/*
 * Carries the vendor and the purchase orders offered for merging into the merge dialog.
 */
using System.Collections.Generic;

namespace Axis.WPF.Common.Dialogs.Models
{
    public class MergePoDialogRequestModel
    {
        public int VendorId { get; set; }
        public IEnumerable<MergePurchaseOrderModel> PoListToMerge { get; set; }
    }
}
