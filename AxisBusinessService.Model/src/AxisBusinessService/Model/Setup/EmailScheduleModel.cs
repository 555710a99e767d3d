/*
 * Describes one send time for an email; it is bindable, so Active raises change notifications.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prism.Mvvm;

namespace AxisBusinessService.Model.Setup
{
    public class EmailScheduleModel : BindableBase
    {
        /// <summary>
        /// New schedules start active.
        /// </summary>
        private bool _active = true;

        [Display(AutoGenerateField = false)]
        public bool Active
        {
            get { return _active; }
            set { SetProperty(ref _active, value); }
        }

        [Display(AutoGenerateField = false)]
        public int EmailScheduleID { get; set; }

        [Display(AutoGenerateField = false)]
        public TimeSpan TimeSpan { get; set; }

        /// <summary>
        /// Mirrors TimeSpan in ticks; setting 36,000,000,000 ticks gives a one-hour TimeSpan.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long Ticks
        {
            get { return TimeSpan.Ticks; }
            set { TimeSpan = TimeSpan.FromTicks(value); }
        }
    }
}
