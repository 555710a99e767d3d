/*
 * Describes one preset report period for a picker: a choice value with display and tooltip text
 * that raise PropertyChanged when set, plus start and end dates worked out from the choice and
 * DateTime.Today on every read. The end date of each Last* choice is derived from its start date,
 * so the two getters must stay in step. Custom and unknown values give DateTime(1, 1, 1) for both
 * dates.
 */
namespace Axis.WPF.Common.Helpers
{
    using Axis.Shared.Common.Helpers;
    using System;
    using System.ComponentModel;

    public class ReportPeriodOption : INotifyPropertyChanged
    {
        private ReportPeriodOptionChoiceEnum _ChoiceValue;
        private string _ChoiceText;
        private string _ChoiceToolTipText;

        public ReportPeriodOptionChoiceEnum ChoiceValue
        {
            get
            {
                return this._ChoiceValue;
            }
            set
            {
                this._ChoiceValue = value;
                // Only ChoiceValue is announced; PeriodStartDate and PeriodEndDate raise no notice
                // of their own and show the new choice only when read again.
                OnPropertyChanged(new PropertyChangedEventArgs("ChoiceValue"));
            }
        }

        public string ChoiceText
        {
            get
            {
                return this._ChoiceText;
            }
            set
            {
                this._ChoiceText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChoiceText"));
            }
        }

        public string ChoiceToolTipText
        {
            get
            {
                return this._ChoiceToolTipText;
            }
            set
            {
                this._ChoiceToolTipText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChoiceToolTipText"));
            }
        }

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Always returns a value at midnight, and the nullable result is never null, which
        /// PeriodEndDate relies on when it reads .Value.
        /// </summary>
        public DateTime? PeriodStartDate
        {
            get
            {
                DateTime dateTime;
                switch (this.ChoiceValue)
                {
                    case ReportPeriodOptionChoiceEnum.Today:
                        dateTime = DateTime.Today;
                        break;

                    case ReportPeriodOptionChoiceEnum.ThisWeekToDate:
                        // DayOfWeek counts from Sunday as 0, so weeks start on Sunday: on a
                        // Wednesday (3) this goes back 3 days.
                        dateTime = DateTime.Today.AddDays(-(int)DateTime.Today.DayOfWeek);
                        break;

                    case ReportPeriodOptionChoiceEnum.ThisMonthToDate:
                        dateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                        break;

                    case ReportPeriodOptionChoiceEnum.ThisQuarterToDate:
                        // Quarters start in months 1, 4, 7 and 10; for month 5 the first test
                        // fails and the second picks the first of month 4.
                        if (DateTime.Today.Month < 4)
                        {
                            dateTime = new DateTime(DateTime.Today.Year, 1, 1);
                        }
                        else if (DateTime.Today.Month < 7)
                        {
                            dateTime = new DateTime(DateTime.Today.Year, 4, 1);
                        }
                        else if (DateTime.Today.Month < 10)
                        {
                            dateTime = new DateTime(DateTime.Today.Year, 7, 1);
                        }
                        else
                        {
                            dateTime = new DateTime(DateTime.Today.Year, 10, 1);
                        }
                        break;

                    case ReportPeriodOptionChoiceEnum.ThisYearToDate:
                        dateTime = new DateTime(DateTime.Today.Year, 1, 1);
                        break;

                    case ReportPeriodOptionChoiceEnum.Yesterday:
                        dateTime = DateTime.Today.AddDays(-1);
                        break;

                    case ReportPeriodOptionChoiceEnum.LastWeek:
                        // Steps back past this week to the previous week's Sunday: on a Wednesday
                        // that is 3 + 7 = 10 days back.
                        dateTime = DateTime.Today.AddDays(-((int)DateTime.Today.DayOfWeek + 7));
                        break;

                    case ReportPeriodOptionChoiceEnum.LastMonth:
                        // Stepping a month back first lets January roll over to month 12 of the
                        // previous year; only its year and month are kept, so AddMonths clamping
                        // the day does no harm.
                        DateTime lastMonth = DateTime.Today.AddMonths(-1);
                        dateTime = new DateTime(lastMonth.Year, lastMonth.Month, 1);
                        break;

                    case ReportPeriodOptionChoiceEnum.LastQuarter:
                        // In months 1 to 3 the previous quarter is the one starting in month 10 of
                        // last year.
                        if (DateTime.Today.Month < 4)
                        {
                            dateTime = new DateTime(DateTime.Today.Year - 1, 10, 1);
                        }
                        else if (DateTime.Today.Month < 7)
                        {
                            dateTime = new DateTime(DateTime.Today.Year, 1, 1);
                        }
                        else if (DateTime.Today.Month < 10)
                        {
                            dateTime = new DateTime(DateTime.Today.Year, 4, 1);
                        }
                        else
                        {
                            dateTime = new DateTime(DateTime.Today.Year, 7, 1);
                        }
                        break;

                    case ReportPeriodOptionChoiceEnum.LastYear:
                        dateTime = new DateTime(DateTime.Today.Year - 1, 1, 1);
                        break;

                    // Covers Custom and any byte value without a named choice.
                    default:
                        dateTime = new DateTime(1, 1, 1);
                        break;
                }

                return dateTime;
            }
        }

        /// <summary>
        /// To-date and Yesterday choices end through the shared EndOfDay extension. The Last*
        /// choices end at the end of their last day, which is built by adding a span to
        /// PeriodStartDate and stepping back one day.
        /// </summary>
        public DateTime? PeriodEndDate
        {
            get
            {
                DateTime dateTime;
                switch (ChoiceValue)
                {
                    case ReportPeriodOptionChoiceEnum.Today:
                    case ReportPeriodOptionChoiceEnum.ThisWeekToDate:
                    case ReportPeriodOptionChoiceEnum.ThisMonthToDate:
                    case ReportPeriodOptionChoiceEnum.ThisQuarterToDate:
                    case ReportPeriodOptionChoiceEnum.ThisYearToDate:
                        dateTime = DateTime.Today.EndOfDay();
                        break;

                    case ReportPeriodOptionChoiceEnum.Yesterday:
                        dateTime = DateTime.Today.AddDays(-1).EndOfDay();
                        break;

                    case ReportPeriodOptionChoiceEnum.LastWeek:
                        // A Sunday start plus 6 days gives the Saturday of that week.
                        dateTime = PeriodStartDate.Value.AddDays(6).EndOfDay();
                        break;

                    case ReportPeriodOptionChoiceEnum.LastMonth:
                        // One month on, then one day back, gives the month's last day whatever its
                        // length: a start on the first of month 2 ends on the 28th or 29th.
                        dateTime = PeriodStartDate.Value.AddMonths(1).AddDays(-1).EndOfDay();
                        break;

                    case ReportPeriodOptionChoiceEnum.LastQuarter:
                        // A quarter starting on the first of month 10 ends on the 31st of month
                        // 12.
                        dateTime = PeriodStartDate.Value.AddMonths(3).AddDays(-1).EndOfDay();
                        break;

                    case ReportPeriodOptionChoiceEnum.LastYear:
                        dateTime = new DateTime(DateTime.Today.Year - 1, 12, 31).EndOfDay();
                        break;

                    default:
                        dateTime = new DateTime(1, 1, 1);
                        break;
                }

                return dateTime;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Byte-backed choices; PeriodStartDate and PeriodEndDate handle 0 to 9, and Custom falls
        /// to their default case.
        /// </summary>
        public enum ReportPeriodOptionChoiceEnum : byte
        {
            Today = 0,
            ThisWeekToDate = 1,
            ThisMonthToDate = 2,
            ThisQuarterToDate = 3,
            ThisYearToDate = 4,
            Yesterday = 5,
            LastWeek = 6,
            LastMonth = 7,
            LastQuarter = 8,
            LastYear = 9,
            Custom = 10
        }
    }
}
