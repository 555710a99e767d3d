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
        /// Display name differs from AxisDataSyncToCloud. Display text alone tells the two
        /// apart.
        /// </summary>
        [Display(Name = "Axis Data Sync from cloud")]
        AxisDataSyncFromCloud,
        [Display(Name = "eNICS Service")]
        AxisENicsService,
    }
}
