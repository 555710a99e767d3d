/*
 * Lists the kinds of journal entry adjustment, each paired through the DataAnnotations Display
 * attribute with the uppercase name shown for it.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisConstantLibrary.Accounting
{
    /// <summary>
    /// Values are explicit and have gaps (2 to 4 and 7 are unused). Stored numbers must not shift.
    /// </summary>
    public enum JournalEntryAdjustmentType
    {
        [Display(Name = "PHYSICAL COUNT ADJUSTMENT")]
        TypePhysicalCount = 0,
        [Display(Name = "COST ADJUSTMENT")]
        TypeCost = 1,
        [Display(Name = "DEPARTMENT ADJUSTMENT")]
        TypeDepartment = 5,
        [Display(Name = "INVENTORY AND DEPARTMENT ADJUSTMENT")]
        TypeInventoryAndDepartment = 6,
        /// <summary>
        /// Values still rise in declaration order across the gaps, so sorting by value keeps this
        /// listing's order.
        /// </summary>
        [Display(Name = "GIFT CARD LOAD ADJUSTMENT")]
        TypeGiftCard = 8,
        [Display(Name = "FIREARM TRANSFER OUT ADJUSTMENT")]
        TypeTransferOut = 9,
        [Display(Name = "FIREARM RECORD ADJUSTMENT")]
        TypeFirearmRecord = 10,
        [Display(Name = "QUANTITY ADJUSTMENT")]
        Quantity = 11,
        [Display(Name = "BULK EDIT ADJUSTMENT")]
        Bulk_Edit = 12
    }
}
