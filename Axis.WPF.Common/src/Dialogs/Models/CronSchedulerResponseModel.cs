/*
 * Returns the schedule string chosen in the scheduling dialog, with the submitted flag.
 */
namespace Axis.WPF.Common.Dialogs.Models
{
    public class CronSchedulerResponseModel : BaseDialogResponseModel
    {
        public string CronSchedule { get; set; }
    }
}
