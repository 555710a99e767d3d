/*
 * Threshold keys, each with a Description that holds its key string and a Display name for its
 * label. Members carry no explicit numbers, so they run from 0 (DepartmentReviewGMROI) to 11
 * (MembershipFeesKPI), and inserting one shifts every later value.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Axis.Shared.Common.Enums
{
    public enum ThresholdKeys
    {
        [Description("DepartmentReviewGMROI")]
        [Display(Name = "GMROI (TTM)")]
        DepartmentReviewGMROI,

        /// <summary>
        /// The Description "DepartmentReviewTurns" differs from the member name, so a lookup by
        /// Description and a lookup by name give different strings.
        /// </summary>
        [Description("DepartmentReviewTurns")]
        [Display(Name = "Inventory Turns (TTM)")]
        DepartmentReviewInventoryTurns,

        [Description("DepartmentReviewDaysOfStock")]
        [Display(Name = "Current Days of Stock")]
        DepartmentReviewDaysOfStock,

        [Description("DepartmentReviewSellThru")]
        [Display(Name = "Sell Thru %")]
        DepartmentReviewSellThru,


        [Description("InventoryTurnsKPI")]
        [Display(Name = "Inventory Turns")]
        InventoryTurnsKPI,

        [Description("ItemsPerSaleKPI")]
        [Display(Name = "# of Items per TRX")]
        ItemsPerSaleKPI,

        [Description("UniqueItemsPerSaleKPI")]
        [Display(Name = "# of UPCs per TRX")]
        UniqueItemsPerSaleKPI,

        /// <summary>
        /// The yearly members reuse the Display names of the four department review members above,
        /// so a label alone does not tell which member is meant.
        /// </summary>
        [Description("DepartmentYearlyReviewGMROI")]
        [Display(Name = "GMROI (TTM)")]
        DepartmentYearlyReviewGMROI,

        [Description("DepartmentYearlyReviewTurns")]
        [Display(Name = "Inventory Turns (TTM)")]
        DepartmentYearlyReviewInventoryTurns,

        [Description("DepartmentYearlyReviewDaysOfStock")]
        [Display(Name = "Current Days of Stock")]
        DepartmentYearlyReviewDaysOfStock,

        [Description("DepartmentYearlyReviewSellThru")]
        [Display(Name = "Sell Thru %")]
        DepartmentYearlyReviewSellThru,

        [Description("MembershipFeesKPI")]
        [Display(Name= "Membership Fees")]
        MembershipFeesKPI
    }
}
