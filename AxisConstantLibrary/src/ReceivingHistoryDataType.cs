/*
 * Lists the receiving history filter choices, each with a display name for showing to users.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisConstantLibrary
{
    /// <summary>
    /// A filter for receiving history. All is 0.
    /// </summary>
    public enum ReceivingHistoryDataType
    {
        [Display(Name = "All")]
        All,
        [Display(Name = "Receiving")]
        Receiving,
        [Display(Name = "Invoice")]
        Invoice,
        [Display(Name = "Receive History")]
        ReceiveHistory,
        /// <summary>
        /// Numbering is implicit, so ReturnHistory is 4, and inserting a member above it shifts its
        /// value.
        /// </summary>
        [Display(Name = "Return History")]
        ReturnHistory
    }
}
