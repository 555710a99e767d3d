using System;
using System.ComponentModel.Composition;
using Axis.Shared.Common.Helpers;
using AxisCommonModel.Attributes;

namespace UIModels
{

    /// <summary>
    /// Helper UI Model for Year End - dealing with selected a date range
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DateRangeModel : BaseUIModel<Int32>
    
    {
        private DateTime? _startDate;
        private DateTime? _endDate;
        private Boolean _allDates;
        private Boolean _allDatesOption;
        private Boolean _checkMinimumMembershipSummaryDate;
        private Boolean _checkMinimumManufacturerSalesDate;
        private Boolean _checkMinimum4473EStorageDate;
        private Boolean _refreshing;
        private String _errorText;
        private String _warningText;
        private string _dateRangeLabel;
        /// <summary>
        /// Defaults to today through the end of today, with the All Dates option off.
        /// </summary>
        public DateRangeModel()
        {
            StartDate = DateTime.Today;
            EndDate = DateUtilities.EndOfToday;
            AllDatesOption = false;
            DateRangeLabel = "Date Range:";
        }

        /// <summary>
        /// Reporting start date
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                // Convert.ToDateTime on a null value returns DateTime.MinValue, so an unset start
                // date reads as MinValue rather than null.
                return _startDate ?? Convert.ToDateTime(_startDate);
            }
            set
            {
                _startDate = value;
                this.OnPropertyChanged("StartDate");

                //ensures the date picker's text is updated
                OnPropertyChanged(() => DisplayStartDate);
            }
        }

        /// <summary>
        /// Reporting end date
        /// </summary>
        public DateTime EndDate
        {
            get 
            {
                // An unset end date falls back to the last millisecond before this time tomorrow.
                return _endDate ?? DateTime.Now.AddDays(1).AddMilliseconds(-1);
            }
            set
            {
                // Stores the last millisecond of the chosen day. For example, 3/5 14:00 becomes
                // 3/5 23:59:59.999, so the whole end day is included.
                _endDate = value.Date.AddDays(1).AddMilliseconds(-1);
                OnPropertyChanged("EndDate");
               
                //ensures the date picker's text is updated
                OnPropertyChanged(() => DisplayEndDate);
                
            }
        }

        /// <summary>
        /// The start date that the date picker should display - this will be null if AllDates is true
        /// </summary>
        public DateTime? DisplayStartDate
        {
            get
            {
                // Returns the raw nullable field, so the date picker can show it blank.
                return AllDates ? null : _startDate;
            }
            set
            {
                // Writes the backing field directly, so StartDate listeners get no change notice
                // from this path.
                SetProperty(ref _startDate, value);
            }
        }

        /// <summary>
        /// The end date that the date picker should display - this will be null if AllDates is true
        /// </summary>
        public DateTime? DisplayEndDate
        {
            get
            {
                return AllDates ? null : _endDate;
            }
            set
            {
                // Clearing the picker resets the end date to the end of today rather than leaving
                // it null.
                _endDate = (value == null) ? DateUtilities.EndOfToday : Convert.ToDateTime(value).Date.AddDays(1).AddMilliseconds(-1);
                OnPropertyChanged("DisplayEndDate");
            }
        }

        /// <summary>
        /// Date range is all dates
        /// </summary>
        public Boolean AllDates
        {
            get
            {
                return _allDates;
            }
            set
            {
                // The order of notifications here is as written. The dates are reset to today on
                // every change to AllDates, whether it is turned on or off.
                _allDates = value;
                OnPropertyChanged(() => DisplayStartDate);
                OnPropertyChanged(() => DisplayEndDate);
                OnPropertyChanged(() => IsValid);

                // Reset the Start/End Dates, unless the dates are controlled by a command.
                if (value == false && _allDatesOption == false)
                {
                    OnPropertyChanged(() => StartDate);
                    OnPropertyChanged(() => EndDate);
                }
                OnPropertyChanged("AllDates");

                // Set validation defaults when the AllDates button is chosen
                StartDate = DateTime.Today;
                EndDate = DateTime.Today.AddDays(1).AddMilliseconds(-1);

            }
        }

        /// <summary>
        /// Sets the date range as All Dates from the UI Layer.
        /// </summary>
        public Boolean AllDatesOption
        {
            get
            {
                return _allDatesOption;
            }
            set
            {
                // Setting the option also sets AllDates, so its date reset happens as well.
                _allDatesOption = value;
                this.AllDates = value;
                OnPropertyChanged(() => DisplayStartDate);
                OnPropertyChanged(() => DisplayEndDate);
                OnPropertyChanged("AllDatesOption");
            }
        }

        /// <summary>
        /// Max days allowed in the requested time range
        /// </summary>
        public Int32 MaxDaysInRange { get; set; }
   
        public SoftwareVersionUIModel MinimumVersion { get; set; }

        public DateTime? MinimumDate { get; set; }

        /// <summary>
        /// Set if this report needs to validate against the Membership Sales Summary date.
        /// </summary>
        public Boolean CheckMinimumMembershipSummaryDate
        {
            get
            {
                return _checkMinimumMembershipSummaryDate;
            }
            set
            {
                SetProperty(ref _checkMinimumMembershipSummaryDate, value);
            }
        }

        /// <summary>
        /// Set if this report needs to validate against the Manufacturer Sales date.
        /// </summary>
        public Boolean CheckMinimumManufacturerSalesDate
        {
            get
            {
                return _checkMinimumManufacturerSalesDate;
            }
            set
            {
                SetProperty(ref _checkMinimumManufacturerSalesDate, value);
            }
        }

        /// <summary>
        /// Set if this report needs to validate against the 4473 E-Storage date.
        /// </summary>
        public Boolean CheckMinimum4473EStorageDate
        {
            get
            {
                return _checkMinimum4473EStorageDate;
            }
            set
            {
                SetProperty(ref _checkMinimum4473EStorageDate, value);
            }
        }

        /// <summary>
        /// Validates whether or not the Start and End dates are within the Acceptable Date Range.
        /// </summary>
        /// <param name="columnName">The controls property name which is being validated</param>
        /// <returns>String containing the error message to be displayed in the UI</returns>
        public override String this[String columnName]
        {
            get
            {
                // While AllDates is true, no validation runs and errors stays null.
                String errors = null;
                //if viewing all dates, ignore the error checking
                if (_allDates == false)
                {
                    //make sure the start/end hit one of our rules
                    if (columnName == "DisplayStartDate" || columnName == "DisplayEndDate")
                    {
                        // The checks append in order, but ValidateNullDates replaces any earlier
                        // messages with the blank-value message.
                        errors = ValidateDatesInOrder(errors);
                        errors = ValidateDaysInRange(errors);
                        errors = ValidateNotBefore25(errors);
                        errors = ValidateNullDates(errors);
                        errors = ValidateNotBeforeMinimumDate(errors);

                        // The _refreshing flag blocks re-entry. Raising change on the other picker
                        // causes it to be validated again, which would otherwise recurse.
                        if (!_refreshing)
                        {
                            //force the other control to be validated also (IF its already been set to a value)
                            _refreshing = true;
                            if (_startDate != null && _endDate != null)
                            {
                                OnPropertyChanged(columnName == "DisplayStartDate" ? "DisplayEndDate" : "DisplayStartDate");
                            }

                            //if we're resetting the value to null then force the other control to refresh
                            if (_startDate == null)
                            {
                                OnPropertyChanged(() => DisplayStartDate);
                            }
                            if (_endDate == null)
                            {
                                OnPropertyChanged(() => DisplayEndDate);
                            }

                            OnPropertyChanged(() => IsValid);
                            OnPropertyChanged(() => WarningText);
                            OnPropertyChanged(() => DisplayWarningMessage);

                            _refreshing = false;
                        }

                    }
                }
                // ErrorText and WarningText are only updated once both dates are set, even when
                // AllDates is on.
                if (_startDate != null && _endDate != null)
                {
                    ErrorText = errors;
                    // Each enabled check overwrites WarningText, so when several are enabled only
                    // the last one's result remains.
                    if (CheckMinimumMembershipSummaryDate == true)
                    {
                        WarningText = ValidateMembershipSummaryDate();
                    }
                    if (CheckMinimumManufacturerSalesDate == true)
                    {
                        WarningText = ValidateManufacturerSalesDate();
                    }
                    if (CheckMinimum4473EStorageDate == true) 
                    {
                        WarningText = Validate4473EStorageDate();
                    }
                }
                return errors;
            }
        }

        public String ErrorText { get { return _errorText; } set { SetProperty(ref _errorText, value); } }
        public String WarningText { get { return _warningText; } set { SetProperty(ref _warningText, value); } }
        public Boolean DisplayWarningMessage { get { return (CheckMinimumMembershipSummaryDate == true || CheckMinimumManufacturerSalesDate == true || CheckMinimum4473EStorageDate == true) && String.IsNullOrEmpty(WarningText) == false; } }
        public String DateRangeLabel { get { return _dateRangeLabel; } set { SetProperty(ref _dateRangeLabel, value); } }

        /// <summary>
        /// Validates whether the start and end dates are in chronological order
        /// </summary>
        /// <param name="errors">Existing error message for the date range</param>
        /// <returns>Corrected error message for the date range</returns>
        private String ValidateDatesInOrder(String errors)
        {
            if (this.StartDate > this.EndDate)
            {
                // Messages are separated by Environment.NewLine. The first message has no leading
                // separator.
                errors = (errors == null ? "" : errors + Environment.NewLine) + "Begin date must be before the end date.";
            }
            return errors;
        }

        /// <summary>
        /// Validates if the number of days in the date range is within the maximum allowed. If the MaximumDaysInRange is set to 0 this validation will be ignored.
        /// </summary>
        /// <param name="errors">Existing error message for the date range</param>
        /// <returns>Corrected error message for the date range</returns>
        private String ValidateDaysInRange(String errors)
        {
            if (MaxDaysInRange > 0)
            {
                // The difference is measured from start to end-of-day. For example, 3/1 00:00 to
                // 3/31 23:59:59.999 is about 30.99 days, which passes a 31-day maximum.
                var totalDays = Math.Abs((EndDate - StartDate).TotalDays);
                if (totalDays > MaxDaysInRange)
                {
                    errors = (errors == null ? "" : errors + Environment.NewLine) + "Date range exceeds the maximum of " + MaxDaysInRange + " days.";
                }
            }
            return errors;
        }

        private String ValidateNotBeforeMinimumDate(String errors)
        {
            // The membership and manufacturer checks turn this hard error into a warning. The 4473
            // check does not turn it off.
            if (MinimumDate != null && CheckMinimumMembershipSummaryDate == false && CheckMinimumManufacturerSalesDate == false)
            {
                if (StartDate < MinimumDate.Value.Date || EndDate < MinimumDate.Value.Date)
                {
                    errors = (errors == null ? "" : errors + Environment.NewLine) + "Report cannot be run prior to " + MinimumDate.Value.ToShortDateString();
                }
            }
            return errors;
        }

        /// <summary>
        /// Validates that the start date or end date are not before the date supplied by the upgrade information
        /// </summary>
        /// <param name="errors">Existing error message for the date range</param>
        /// <returns>Corrected error message for the date range</returns>
        private String ValidateNotBefore25(String errors)
        {
            if (MinimumVersion != null)
            {
                // Compares dates only and assumes UpgradedDate has a value whenever MinimumVersion
                // is set.
                if (this.StartDate < MinimumVersion.UpgradedDate.Value.Date || this.EndDate < MinimumVersion.UpgradedDate.Value.Date)
                {
                    errors = (errors == null ? "" : errors + Environment.NewLine) + "Report cannot be run prior to " + MinimumVersion.UpgradedDate.Value.ToShortDateString();
                }
            }
            return errors;
        }


        public String ValidateMembershipSummaryDate()
        {
            string warnings = string.Empty;
            if (MinimumDate != null && CheckMinimumMembershipSummaryDate)
            {
                if (StartDate < MinimumDate)
                {
                    warnings += "Membership sales data not available prior to " + MinimumDate.Value.ToShortDateString();
                }
            }

            return warnings;
        }

        public String ValidateManufacturerSalesDate()
        {
            string warnings = string.Empty;
            if (MinimumDate != null && CheckMinimumManufacturerSalesDate)
            {
                if (StartDate < MinimumDate)
                {
                    warnings += "Manufacturer inventory data not available prior to " + MinimumDate.Value.ToShortDateString();
                }
            }
            return warnings;
        }

        public String Validate4473EStorageDate()
        {
            string warnings = string.Empty;
            if (MinimumDate != null && CheckMinimum4473EStorageDate)
            {
                if (StartDate < MinimumDate)
                {
                    warnings += "4473 data not available prior to " + MinimumDate.Value.ToShortDateString();
                }
            }
            return warnings;
        }

        /// <summary>
        /// Validates whether the start and end dates are not null
        /// </summary>
        /// <param name="errors">Existing error message for the date range</param>
        /// <returns>Corrected error message for the date range</returns>
        private String ValidateNullDates(String errors)
        {
            // Checks the raw fields, because the StartDate and EndDate getters never return null.
            if (_startDate == null || _endDate == null)
            {
                errors = "This value must not be blank.";
            }

            return errors;
        }
    }
}
