using System.ComponentModel.DataAnnotations;

namespace AxisConstantLibrary.Enums
{
    /// <summary>
    /// Names of background services, with display names.
    /// </summary>
    public enum ServiceNames
    {
        [Display(Name = "Axis Data Sync to cloud")]
        AxisDataSyncToCloud,
        /// <summary>
        /// Same display name as AxisDataSyncToCloud. Display text alone does not tell the two
        /// apart.
        /// </summary>
        [Display(Name = "Axis Data Sync to cloud")]
        AxisDataSyncFromCloud,
        [Display(Name = "eNICS Service")]
        AxisENicsService,
    }
}
