/*
 * Holds one range's settings as a bindable record and checks its own entries. Every property
 * setter stores its field and then raises PropertyChanged, so a bound view sees each change. The
 * string indexer checks one property by name and returns a message or null. Error calls that
 * indexer for every property and joins the messages, and IsValid is true only when that joined
 * text is empty. The two static day tables tell the indexer which property names hold opening and
 * closing times. It then reads those times by reflection.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using Axis.Shared.Common.Helpers;
    using Interfaces;

    /// <summary>
    /// The rules live in the IDataErrorInfo members. They are worked out again on each read and
    /// never cached, so a check always sees the current field values.
    /// </summary>
    public class Range : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        private int _RangeID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Null lane count is reported as "not specified" by the indexer. It also turns off the
        /// range checks on ACCESSIBLELANES.
        /// </summary>
        private int? _LANECOUNT;
        private TimeSpan? _SUNDAYOPEN;
        private TimeSpan? _SUNDAYCLOSE;
        private TimeSpan? _MONDAYOPEN;
        private TimeSpan? _MONDAYCLOSE;
        private TimeSpan? _TUESDAYOPEN;
        private TimeSpan? _TUESDAYCLOSE;
        private TimeSpan? _WEDNESDAYOPEN;
        private TimeSpan? _WEDNESDAYCLOSE;
        private TimeSpan? _THURSDAYOPEN;
        private TimeSpan? _THURSDAYCLOSE;
        private TimeSpan? _FRIDAYOPEN;
        private TimeSpan? _FRIDAYCLOSE;
        private TimeSpan? _SATURDAYOPEN;
        private TimeSpan? _SATURDAYCLOSE;
        private bool _ClosedSunday;
        private bool _ClosedMonday;
        private bool _ClosedTuesday;
        private bool _ClosedWednesday;
        private bool _ClosedThursday;
        private bool _ClosedFriday;
        private bool _ClosedSaturday;
        private decimal? _SALESTAX;
        private bool? _TAXLANE;
        private bool? _TAXCLASS;
        /// <summary>
        /// Nullable so an unset length can be told apart from zero. The indexer rejects null,
        /// negatives and anything under 10.
        /// </summary>
        private int? _SESSIONMINUTES;
        private int? _ADVANCEDAYS;
        private decimal? _SESSIONCOST;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private bool _Active;
        /// <summary>
        /// A plain int that starts at 0, so a new Range fails the threshold rule until it is set to
        /// 120 or more.
        /// </summary>
        private int _OnlineBookingThreshold;
        /// <summary>
        /// The strings start as empty rather than null. A new Range therefore reports name,
        /// address, phone, city and zip as missing, and does not fail on a null reference.
        /// </summary>
        private string _RANGENAME = string.Empty;
        private string _RANGEADDR = string.Empty;
        private string _RANGECITY = string.Empty;
        private string _RANGESTATE = string.Empty;
        private string _RANGEZIP = string.Empty;
        private string _RANGEPHONE = string.Empty;
        private string _GOOGLELINK = string.Empty;
        private string _ACCESSIBLELANES = string.Empty;
        private string _HANDICAPLANES = string.Empty;
        private string _GWLOGIN = string.Empty;
        private string _GWTRANKEY = string.Empty;
        private string _UpdateMachineName = string.Empty;

        /// <summary>
        /// Checks the property named by propertyName and returns the first message that applies, or
        /// null when the value passes. Names with no rule, and unknown names, fall through to null.
        /// Each branch reads only the current property values, except the accessible-lanes rule,
        /// which also reads LANECOUNT.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                if (propertyName == "OnlineBookingThreshold")
                {
                    // The bound is inclusive: 119 returns the message and 120 returns null.
                    if (OnlineBookingThreshold < 120)
                    {
                        return "Number of minutes for Online Booking Threshold must be greater or equal to 120";
                    }
                }
                if (propertyName == "ADVANCEDAYS")
                {
                    // Null and negatives fail, while zero is accepted as a valid number of days.
                    if (!ADVANCEDAYS.HasValue || ADVANCEDAYS.Value < 0)
                    {
                        return "Number of days must be specified";
                    }
                }
                if (propertyName == "LANECOUNT")
                {
                    // Same rule as the days: null or below zero fails, and 0 passes.
                    if (!LANECOUNT.HasValue || LANECOUNT.Value < 0)
                    {
                        return "Number of lanes must be specified";
                    }
                }
                if (propertyName == "SESSIONMINUTES")
                {
                    // This test must come before the minimum test, because reading .Value on a
                    // null would throw. A null or negative value gets the "must be specified"
                    // text.
                    if (!SESSIONMINUTES.HasValue || SESSIONMINUTES.Value < 0)
                    {
                        return "Number of minutes for the session must be specified";
                    }
                    // Only reached with a value of 0 or more. For example, 5 gets this message,
                    // while 10 and above pass.
                    if (SESSIONMINUTES.Value < 10)
                    {
                        return "Number of minutes for the session must be greater than or equal to 10";
                    }
                }
                if (propertyName == "RANGENAME")
                {
                    // IsNullOrWhiteSpace makes a name of only spaces count as missing.
                    if (string.IsNullOrWhiteSpace(RANGENAME))
                    {
                        return "The range's name must be specified";
                    }
                }
                if (propertyName == "RANGEADDR")
                {
                    if (string.IsNullOrWhiteSpace(RANGEADDR))
                    {
                        return "The range's address must be specified";
                    }
                }
                if (propertyName == "RANGEPHONE")
                {
                    // Blank or whitespace-only input gets the "must be specified" message. Any
                    // other text goes on to ValidationHelper.IsValidPhone.
                    if (string.IsNullOrWhiteSpace(RANGEPHONE))
                    {
                        return "The range's phone number must be specified";
                    }
                    else
                    {
                        if (!ValidationHelper.IsValidPhone(RANGEPHONE))
                        {
                            return "Invalid range's phone number specified";
                        }
                    }
                }
                if (propertyName == "RANGECITY")
                {
                    if (string.IsNullOrWhiteSpace(RANGECITY))
                    {
                        return "The range's city must be specified";
                    }
                }
                if (propertyName == "RANGEZIP")
                {
                    // This uses IsNullOrEmpty, not the whitespace test the other text fields use.
                    // So a zip of only spaces is passed on to ValidationHelper.IsValidZip rather
                    // than reported as missing.
                    if (string.IsNullOrEmpty(RANGEZIP))
                    {
                        return "The range's zipcode must be specified";
                    }
                    else
                    {                        
                        if (!ValidationHelper.IsValidZip(RANGEZIP))
                        {
                            return "Invalid range's zipcode specified";
                        }
                    }
                }
                if (propertyName == "ACCESSIBLELANES")
                {
                    // An empty value is accepted, because the field is optional.
                    if (!string.IsNullOrEmpty(ACCESSIBLELANES))
                    {
                        int numAcLanes = 0;
                        // Text that does not parse as an Int32 gets the "not a valid number"
                        // message. Example: "abc".
                        if (Int32.TryParse(ACCESSIBLELANES, out numAcLanes))
                        {
                            // Both range checks run only when LANECOUNT has a value. With
                            // LANECOUNT null, any parsed number, negatives included, returns null.
                            if (LANECOUNT.HasValue)
                            {
                                // Example: LANECOUNT 2 and "3" gives the exceed message. LANECOUNT
                                // 2 and "-1" passes this test, because -1 > 2 is false, and then
                                // gets the negative-number message below.
                                if (numAcLanes > LANECOUNT.Value)
                                {
                                    return "Number of accessible lanes cannot exceed the total number of lanes";
                                }

                                if (numAcLanes < 0)
                                {
                                    return "Value entered for accessible lanes must be a positive number";
                                }
                            }
                        }
                        else
                        {
                            return "Value entered for accessible lanes not a valid number";
                        }
                    }
                }
                // Any of the 14 day-time property names reaches this branch. The dictionary keys
                // must match the property names exactly, because the next line looks the property
                // up by that string.
                if (DOWOpenToValidate.ContainsKey(propertyName) ||
                    DOWCloseToValidate.ContainsKey(propertyName))
                {
                    // Reads the named TimeSpan? property by reflection, so one rule covers all 14
                    // time properties. A key with no matching property would make GetProperty
                    // return null, and the GetValue call would then throw.
                    var time = this.GetType().GetProperty(propertyName).GetValue(this, null) as TimeSpan?;
                    string day;
                    if (!DOWOpenToValidate.TryGetValue(propertyName, out day))
                    {
                        DOWCloseToValidate.TryGetValue(propertyName, out day);
                    }
                    var closed = (bool)this.GetType().GetProperty("Closed" + day).GetValue(this, null);
                    // On a day not marked closed, a null time gets the format message. So does a
                    // time whose Seconds component is -1.
                    if (!closed && (!time.HasValue || time.Value.Seconds == -1))
                    {
                        return "The time must be in the format HH:MM where the hours are from the 24 hour clock (i.e., 4:24 PM = 16:24) (put a colon between the 2 digit hour and 2 digit minute";
                    }
                }
                // Every other property returns null here: state, link, handicap lanes, tax, cost,
                // gateway and audit fields.
                return null;
            }
        }

        /// <summary>
        /// Calls the indexer for every property that TypeDescriptor reports and joins the non-empty
        /// messages with ", ". Example: a blank name and a null lane count give both messages in
        /// one string. Their order follows the order in which TypeDescriptor lists the properties.
        /// </summary>
        public string Error
        {
            get
            {
                var error = new StringBuilder();
                var props = TypeDescriptor.GetProperties(this);
                foreach (PropertyDescriptor prop in props)
                {
                    var val = this[prop.Name];
                    if (!String.IsNullOrEmpty(val))
                    {
                        // The separator is added only when text is already present, so the result
                        // has no leading comma.
                        error.Append((error.Length != 0 ? ", " : "") + val);
                    }
                }

                // Returns an empty string, never null, when every property passes.
                return error.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the whole Error text on each read and returns true only when it is empty.
        /// Reading it after each change therefore reflects the current values.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return string.IsNullOrEmpty(Error);
            }
        }

        public Range()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising the event when no handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Like every setter below, this one raises PropertyChanged even when the new value equals
        /// the old one.
        /// </summary>
        public int RangeID
        {
            get { return _RangeID; }
            set
            {
                _RangeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeID"));
            }
        }

        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        public string RANGENAME
        {
            get { return _RANGENAME; }
            set
            {
                _RANGENAME = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RANGENAME"));
            }
        }

        public string RANGEADDR
        {
            get { return _RANGEADDR; }
            set
            {
                _RANGEADDR = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RANGEADDR"));
            }
        }

        public string RANGECITY
        {
            get { return _RANGECITY; }
            set
            {
                _RANGECITY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RANGECITY"));
            }
        }

        public string RANGESTATE
        {
            get { return _RANGESTATE; }
            set
            {
                _RANGESTATE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RANGESTATE"));
            }
        }

        public string RANGEZIP
        {
            get { return _RANGEZIP; }
            set
            {
                _RANGEZIP = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RANGEZIP"));
            }
        }

        public string RANGEPHONE
        {
            get { return _RANGEPHONE; }
            set
            {
                _RANGEPHONE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RANGEPHONE"));
            }
        }

        public string GOOGLELINK
        {
            get { return _GOOGLELINK; }
            set
            {
                _GOOGLELINK = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GOOGLELINK"));
            }
        }

        /// <summary>
        /// Changing the lane count does not raise a change for ACCESSIBLELANES. A bound
        /// accessible-lanes field is re-checked only when something asks for its error again.
        /// </summary>
        public int? LANECOUNT
        {
            get { return _LANECOUNT; }
            set
            {
                _LANECOUNT = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LANECOUNT"));
            }
        }

        public string ACCESSIBLELANES
        {
            get { return _ACCESSIBLELANES; }
            set
            {
                _ACCESSIBLELANES = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ACCESSIBLELANES"));
            }
        }

        /// <summary>
        /// The setters for the 14 open and close times hold no rules. All checking of them happens
        /// in the indexer's day-time branch.
        /// </summary>
        public TimeSpan? SUNDAYOPEN
        {
            get { return _SUNDAYOPEN; }
            set
            {
                _SUNDAYOPEN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SUNDAYOPEN"));
            }
        }

        public TimeSpan? SUNDAYCLOSE
        {
            get { return _SUNDAYCLOSE; }
            set
            {
                _SUNDAYCLOSE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SUNDAYCLOSE"));
            }
        }

        public TimeSpan? MONDAYOPEN
        {
            get { return _MONDAYOPEN; }
            set
            {
                _MONDAYOPEN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MONDAYOPEN"));
            }
        }

        public TimeSpan? MONDAYCLOSE
        {
            get { return _MONDAYCLOSE; }
            set
            {
                _MONDAYCLOSE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MONDAYCLOSE"));
            }
        }

        public TimeSpan? TUESDAYOPEN
        {
            get { return _TUESDAYOPEN; }
            set
            {
                _TUESDAYOPEN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TUESDAYOPEN"));
            }
        }

        public TimeSpan? TUESDAYCLOSE
        {
            get { return _TUESDAYCLOSE; }
            set
            {
                _TUESDAYCLOSE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TUESDAYCLOSE"));
            }
        }

        public TimeSpan? WEDNESDAYOPEN
        {
            get { return _WEDNESDAYOPEN; }
            set
            {
                _WEDNESDAYOPEN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WEDNESDAYOPEN"));
            }
        }

        public TimeSpan? WEDNESDAYCLOSE
        {
            get { return _WEDNESDAYCLOSE; }
            set
            {
                _WEDNESDAYCLOSE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WEDNESDAYCLOSE"));
            }
        }

        public TimeSpan? THURSDAYOPEN
        {
            get { return _THURSDAYOPEN; }
            set
            {
                _THURSDAYOPEN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("THURSDAYOPEN"));
            }
        }

        public TimeSpan? THURSDAYCLOSE
        {
            get { return _THURSDAYCLOSE; }
            set
            {
                _THURSDAYCLOSE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("THURSDAYCLOSE"));
            }
        }

        public TimeSpan? FRIDAYOPEN
        {
            get { return _FRIDAYOPEN; }
            set
            {
                _FRIDAYOPEN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FRIDAYOPEN"));
            }
        }

        public TimeSpan? FRIDAYCLOSE
        {
            get { return _FRIDAYCLOSE; }
            set
            {
                _FRIDAYCLOSE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FRIDAYCLOSE"));
            }
        }

        public TimeSpan? SATURDAYOPEN
        {
            get { return _SATURDAYOPEN; }
            set
            {
                _SATURDAYOPEN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SATURDAYOPEN"));
            }
        }

        public TimeSpan? SATURDAYCLOSE
        {
            get { return _SATURDAYCLOSE; }
            set
            {
                _SATURDAYCLOSE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SATURDAYCLOSE"));
            }
        }

        public bool ClosedSunday
        {
            get { return _ClosedSunday; }
            set
            {
                _ClosedSunday = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedSunday"));
            }
        }

        public bool ClosedMonday
        {
            get { return _ClosedMonday; }
            set
            {
                _ClosedMonday = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedMonday"));
            }
        }

        public bool ClosedTuesday
        {
            get { return _ClosedTuesday; }
            set
            {
                _ClosedTuesday = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedTuesday"));
            }
        }

        public bool ClosedWednesday
        {
            get { return _ClosedWednesday; }
            set
            {
                _ClosedWednesday = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedWednesday"));
            }
        }

        public bool ClosedThursday
        {
            get { return _ClosedThursday; }
            set
            {
                _ClosedThursday = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedThursday"));
            }
        }

        public bool ClosedFriday
        {
            get { return _ClosedFriday; }
            set
            {
                _ClosedFriday = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedFriday"));
            }
        }

        public bool ClosedSaturday
        {
            get { return _ClosedSaturday; }
            set
            {
                _ClosedSaturday = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ClosedSaturday"));
            }
        }

        public decimal? SALESTAX
        {
            get { return _SALESTAX; }
            set
            {
                _SALESTAX = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SALESTAX"));
            }
        }

        public bool? TAXLANE
        {
            get { return _TAXLANE; }
            set
            {
                _TAXLANE = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TAXLANE"));
            }
        }

        public bool? TAXCLASS
        {
            get { return _TAXCLASS; }
            set
            {
                _TAXCLASS = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TAXCLASS"));
            }
        }

        public int? SESSIONMINUTES
        {
            get { return _SESSIONMINUTES; }
            set
            {
                _SESSIONMINUTES = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SESSIONMINUTES"));
            }
        }

        public int? ADVANCEDAYS
        {
            get { return _ADVANCEDAYS; }
            set
            {
                _ADVANCEDAYS = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ADVANCEDAYS"));
            }
        }

        public decimal? SESSIONCOST
        {
            get { return _SESSIONCOST; }
            set
            {
                _SESSIONCOST = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SESSIONCOST"));
            }
        }

        public string HANDICAPLANES
        {
            get { return _HANDICAPLANES; }
            set
            {
                _HANDICAPLANES = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HANDICAPLANES"));
            }
        }

        public string GWLOGIN
        {
            get { return _GWLOGIN; }
            set
            {
                _GWLOGIN = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GWLOGIN"));
            }
        }

        public string GWTRANKEY
        {
            get { return _GWTRANKEY; }
            set
            {
                _GWTRANKEY = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GWTRANKEY"));
            }
        }

        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        public int OnlineBookingThreshold
        {
            get { return _OnlineBookingThreshold; }
            set
            {
                _OnlineBookingThreshold = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnlineBookingThreshold"));
            }
        }

        /// <summary>
        /// The keys are read through ContainsKey in the indexer, and each value names the day's
        /// Closed property. Adding a new time property
        /// needs a key here with the exact property name, or its value is never checked.
        /// </summary>
        private static readonly Dictionary<string, string> DOWOpenToValidate =
            new Dictionary<string, string>
            {
                { "SUNDAYOPEN", "Sunday" },
                { "MONDAYOPEN", "Monday" },
                { "TUESDAYOPEN", "Tuesday" },
                { "WEDNESDAYOPEN", "Wednesday" },
                { "THURSDAYOPEN", "Thursday" },
                { "FRIDAYOPEN", "Friday" },
                { "SATURDAYOPEN", "Saturday" }
            };

        /// <summary>
        /// The closing-time names are kept apart from the opening-time names. The indexer tests
        /// both tables with the same rule.
        /// </summary>
        private static readonly Dictionary<string, string> DOWCloseToValidate =
            new Dictionary<string, string>
            {
                { "SUNDAYCLOSE", "Sunday" },
                { "MONDAYCLOSE", "Monday" },
                { "TUESDAYCLOSE", "Tuesday" },
                { "WEDNESDAYCLOSE", "Wednesday" },
                { "THURSDAYCLOSE", "Thursday" },
                { "FRIDAYCLOSE", "Friday" },
                { "SATURDAYCLOSE", "Saturday" }
            };
    }
}
