/*
 * Progress states of a manual data sync, with display names: starting, saving in HQ and then in
 * the store, and success or failure at either saving step.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.Composition;

namespace AxisConstantLibrary.Enums
{
    public enum ManualDataSyncStatus
    {
        /// <summary>
        /// The display name is empty, so a sync that has not started shows blank text.
        /// </summary>
        [Display(Name = "")]
        NotStarted = 0,
        [Display(Name = "Started")]
        Started = 1,
        [Display(Name = "Saving Data in HQ")]
        SavingDataInHQStarted = 2,       
        [Display(Name = "Saving Data in Store")]
        SavingDataInStoreStarted = 3,
        [Display(Name = "Success")]
        Success = 4,
        [Display(Name = "Saving Data in HQ Failed")]
        SavingDataInHQFailed = 5,
        [Display(Name = "Download to store failed")]
        SavingDataInStoreFailed = 6,
        /// <summary>
        /// Starting (7) and Ok (8) are numbered after the rest, so a value's number says nothing
        /// about where it falls in the sequence of steps.
        /// </summary>
        [Display(Name = "Starting")]
        Starting = 7,
        /// <summary>
        /// The status a new sync tracking record starts with.
        /// </summary>
        [Display(Name = "Ok")]
        Ok = 8
    }
}
