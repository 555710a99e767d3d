/*
 * Backs the recurring-schedule dialog: the user picks a pattern (every N minutes, hourly at minute
 * N, daily, weekly on the ticked days or monthly at a time, or the default) and Submit turns it
 * into the Quartz cron text the scheduler reads from ScheduledServices. The default pattern gives
 * an empty schedule, which makes the scheduler fall back to the job's configured trigger. The
 * close command only raises Close, so the response then reports IsSubmitted as false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Input;
using Axis.Shared.Common.Enums;
using Axis.WPF.Common.Dialogs.Models;
using Axis.WPF.Common.Interfaces.Views;
using Prism.Mvvm;
using VALSAVEX.Common.Infrastructure.MVVMSupport;

namespace Axis.WPF.Common.Dialogs.ViewModels
{
    [Export(typeof(IDialogViewModel<CronSchedulerRequestModel, CronSchedulerResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CronSchedulerDialogViewModel : BindableBase, IDialogViewModel<CronSchedulerRequestModel, CronSchedulerResponseModel>
    {
        private readonly CronSchedulerResponseModel _response = new CronSchedulerResponseModel();
        private CronSchedulerRequestModel _request;
        private RecurrencePatternEnum _recurrencePattern;

        public CronSchedulerDialogViewModel()
        {
            SubmitCommand = new DelegateCommand(Submit);
            CloseCommand = new DelegateCommand(ExecuteClose);
            Minutes = 15;
            Time = DateTime.Today;
        }

        public event EventHandler Close;

        public ICommand CloseCommand { get; }
        public ICommand SubmitCommand { get; }

        public CronSchedulerRequestModel Request
        {
            get { return _request; }
            set
            {
                _request = value;
                RecurrencePattern = value.RecurrencePattern;
                _response.CronSchedule = value.CronSchedule;
            }
        }

        public RecurrencePatternEnum RecurrencePattern
        {
            get { return _recurrencePattern; }
            set
            {
                SetProperty(ref _recurrencePattern, value);
                OnPropertyChanged(nameof(IsMinutely));
                OnPropertyChanged(nameof(IsHourly));
                OnPropertyChanged(nameof(IsDaily));
                OnPropertyChanged(nameof(IsWeekly));
                OnPropertyChanged(nameof(IsMonthly));
                OnPropertyChanged(nameof(IsDefault));
            }
        }

        public bool IsMinutely { get { return RecurrencePattern == RecurrencePatternEnum.Minutely; } set { if (value) RecurrencePattern = RecurrencePatternEnum.Minutely; } }
        public bool IsHourly { get { return RecurrencePattern == RecurrencePatternEnum.Hourly; } set { if (value) RecurrencePattern = RecurrencePatternEnum.Hourly; } }
        public bool IsDaily { get { return RecurrencePattern == RecurrencePatternEnum.Daily; } set { if (value) RecurrencePattern = RecurrencePatternEnum.Daily; } }
        public bool IsWeekly { get { return RecurrencePattern == RecurrencePatternEnum.Weekly; } set { if (value) RecurrencePattern = RecurrencePatternEnum.Weekly; } }
        public bool IsMonthly { get { return RecurrencePattern == RecurrencePatternEnum.Monthly; } set { if (value) RecurrencePattern = RecurrencePatternEnum.Monthly; } }
        public bool IsDefault { get { return RecurrencePattern == RecurrencePatternEnum.NotSpecified; } set { if (value) RecurrencePattern = RecurrencePatternEnum.NotSpecified; } }

        /// <summary>
        /// The interval of the minutely pattern, and the minute past the hour of the hourly one.
        /// </summary>
        public int Minutes { get; set; }

        /// <summary>
        /// The time of day of the daily, weekly and monthly patterns; the monthly pattern also
        /// takes its day of the month.
        /// </summary>
        public DateTime? Time { get; set; }

        public bool Sunday { get; set; }
        public bool Monday { get; set; }
        public bool Tuesday { get; set; }
        public bool Wednesday { get; set; }
        public bool Thursday { get; set; }
        public bool Friday { get; set; }
        public bool Saturday { get; set; }

        public CronSchedulerResponseModel GetResponse()
        {
            return _response;
        }

        /// <summary>
        /// The Quartz cron text (seconds, minutes, hours, day of month, month, day of week) of the
        /// chosen pattern; empty for the default.
        /// </summary>
        public string ToCronSchedule()
        {
            var time = Time ?? DateTime.Today;
            switch (RecurrencePattern)
            {
                case RecurrencePatternEnum.Minutely:
                    return $"0 0/{Math.Max(1, Minutes)} * * * ?";
                case RecurrencePatternEnum.Hourly:
                    return $"0 {Minutes % 60} * * * ?";
                case RecurrencePatternEnum.Daily:
                    return $"0 {time.Minute} {time.Hour} * * ?";
                case RecurrencePatternEnum.Weekly:
                    var days = new List<string>();
                    if (Sunday) days.Add("SUN");
                    if (Monday) days.Add("MON");
                    if (Tuesday) days.Add("TUE");
                    if (Wednesday) days.Add("WED");
                    if (Thursday) days.Add("THU");
                    if (Friday) days.Add("FRI");
                    if (Saturday) days.Add("SAT");
                    return $"0 {time.Minute} {time.Hour} ? * {(days.Count == 0 ? "*" : string.Join(",", days))}";
                case RecurrencePatternEnum.Monthly:
                    return $"0 {time.Minute} {time.Hour} {time.Day} * ?";
                default:
                    return string.Empty;
            }
        }

        private void Submit()
        {
            _response.CronSchedule = ToCronSchedule();
            _response.IsSubmitted = true;
            ExecuteClose();
        }

        private void ExecuteClose()
        {
            Close?.Invoke(this, EventArgs.Empty);
        }
    }
}
