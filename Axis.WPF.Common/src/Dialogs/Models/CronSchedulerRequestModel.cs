/*
 * Passes an existing cron schedule string and a recurrence pattern into the scheduling dialog.
 */
using Axis.Shared.Common.Enums;

namespace Axis.WPF.Common.Dialogs.Models
{
    public class CronSchedulerRequestModel
    {
        public string CronSchedule { get; set; }
        public RecurrencePatternEnum RecurrencePattern { get; set; }
    }
}
