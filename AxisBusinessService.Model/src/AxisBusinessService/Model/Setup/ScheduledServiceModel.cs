/*
 * Describes a scheduled service row for an attribute-driven grid. The visible columns are Active,
 * service name and cron text, and the other members are hidden flags and keys.
 */
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using Prism.Mvvm;

namespace AxisBusinessService.Model.Setup
{
    public class ScheduledServiceModel : BindableBase
    {
        private bool _active;
        [Display(Name = "Active", Description = "Active")]
        [ColumnGeneration(IsEnabledPropertyName = "CanDeactivate")]
        public bool Active
        {
            get { return _active; }
            // Raises a change notification only when the value actually changes.
            set { SetProperty(ref _active, value); }
        }

        [Display(AutoGenerateField = false)]
        public string JobKey { get; set; }

        [Display(Name = "Service Name", Description = "The name of the service that will run")]
        public string ServiceName { get; set; }

        [Display(Name = "Cron Schedule", Description = "The schedule used to trigger services. Click edit to see the details.")]
        public string CronSchedule { get; set; }

        [Display(AutoGenerateField = false)]
        public int RecurrencePattern { get; set; }

        [Display(AutoGenerateField = false)]
        public bool CanEdit { get; set; }

        [Display(AutoGenerateField = false)]
        public bool CanDeactivate { get; set; }
    }
}
