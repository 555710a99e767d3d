/*
 * Holds a quantity-discount event as an entity that raises PropertyChanged from each setter and
 * validates itself through IDataErrorInfo. The indexer checks only QuantityName, StartTime and
 * EndTime. Error walks every public property through TypeDescriptor, asks the indexer about each
 * one and joins the messages with commas, and IsValid is true when that text is empty. Because
 * StartTime and EndTime start null and QuantityName starts empty, a new instance reports three
 * errors until all three are filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace TALLARIO.DataLayer
{
    public class QuantityEvent : DataLayerBase, System.ComponentModel.INotifyPropertyChanged, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore, IDataErrorInfo
    {
        /// <summary>
        /// Times are kept as text in HH:MM form and checked only by the indexer; both fields start
        /// null.
        /// </summary>
        private string _StartTime;
        private string _EndTime;
        private int _QuantityEventID;
        private int _CompanyID;
        private int _StoreID;
        private string _QuantityName = string.Empty;
        private DateTime _StartDate;
        private DateTime _EndDate;
        private int _QuantityBreak;
        private bool _ExtendDiscount;
        private int _MaxUnits;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private ICollection<QuantityItem> _QuantityItems;

        /// <summary>
        /// Returns an error message for the named property, or null when it passes. Any other
        /// property name returns null, which is what lets Error call this for every property.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                if (propertyName == "QuantityName")
                {
                    if (string.IsNullOrWhiteSpace(QuantityName))
                    {
                        return "The split quantity event name must be specified";
                    }
                }

                // Checks run in order and the first failure wins: blank, length not 5, hour,
                // minute, then colon. For example, 16:24 passes, 4:24 fails the length check, and
                // 16-24 parses both numbers but fails the colon check.
                if (propertyName == "StartTime")
                {
                    if (string.IsNullOrWhiteSpace(StartTime))
                    {
                        return "The start time must be specified";
                    }

                    if (StartTime.Length != 5)
                    {
                        return "The start time must be in the format HH:MM where the hours are from the 24 hour clock (i.e., 4:24 PM = 16:24)";
                    }

                    // int.Parse throws on non-numeric text such as ab:cd, and the catch turns that
                    // into the format message instead of letting the exception reach the caller.
                    try
                    {
                        var hour = int.Parse(StartTime.Substring(0, 2));
                        // Accepts hours 0 through 23; a negative value only arises from text like
                        // -1:30, where int.Parse reads -1.
                        if (hour < 0 || hour > 23)
                        {
                            return "The specified hour is invalid";
                        }

                        var minute = int.Parse(StartTime.Substring(3, 2));
                        if (minute < 0 || minute > 59)
                        {
                            return "The specified minutes is invalid";
                        }

                        // The colon is checked after both parses, so text with a wrong separator
                        // and non-numeric digits gets the format message from the catch, not the
                        // colon message.
                        if (!StartTime.Substring(2, 1).Equals(":"))
                        {
                            return "The start time must be in the format HH:MM where the hours are from the 24 hour clock (i.e., 4:24 PM = 16:24) (put a colon between the 2 digit hour and 2 digit minute";
                        }
                    }
                    catch (Exception)
                    {
                        return "The start time must be in the format HH:MM where the hours are from the 24 hour clock (i.e., 4:24 PM = 16:24)";
                    }
                }

                // Same rules and messages as StartTime, applied to EndTime, except that 24:00 is
                // also accepted as an end time. No check compares the
                // two times or relates them to StartDate and EndDate.
                if (propertyName == "EndTime")
                {
                    if (string.IsNullOrWhiteSpace(EndTime))
                    {
                        return "The end time must be specified";
                    }

                    if (EndTime.Length != 5)
                    {
                        return "The end time must be in the format HH:MM where the hours are from the 24 hour clock (i.e., 4:24 PM = 16:24)";
                    }

                    try
                    {
                        var hour = int.Parse(EndTime.Substring(0, 2));
                        if (hour < 0 || hour > 24)
                        {
                            return "The specified hour is invalid";
                        }

                        var minute = int.Parse(EndTime.Substring(3, 2));
                        if (minute < 0 || minute > 59 || (hour == 24 && minute != 0))
                        {
                            return "The specified minutes is invalid";
                        }

                        if (!EndTime.Substring(2,1).Equals(":"))
                        {
                            return "The end time must be in the format HH:MM where the hours are from the 24 hour clock (i.e., 4:24 PM = 16:24) (put a colon between the 2 digit hour and 2 digit minute";
                        }
                    }
                    catch (Exception)
                    {
                        return "The end time must be in the format HH:MM where the hours are from the 24 hour clock (i.e., 4:24 PM = 16:24)";
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Rebuilt on every read; for a new, unset instance it returns the name, start-time and
        /// end-time messages joined by ", " in the order TypeDescriptor lists the properties. The
        /// indexer must not read Error or IsValid, since Error calls it with those names too and
        /// would recurse.
        /// </summary>
        public string Error
        {
            get
            {
                var sb = new StringBuilder();
                foreach (var rowProperty in TypeDescriptor.GetProperties(this))
                {
                    var error = this[((PropertyDescriptor)rowProperty).Name];
                    if (!string.IsNullOrEmpty(error))
                    {
                        sb.Append((sb.Length != 0 ? ", " : "") + error);
                    }
                }
                return sb.ToString();
            }
        }

        public string StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StartTime")); }
        }

        public string EndTime
        {
            get { return _EndTime; }
            set { _EndTime = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EndTime")); }
        }

        /// <summary>
        /// True only when Error is empty, so every read re-runs validation over all properties.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return string.IsNullOrEmpty(this.Error);
            }
        }

        public QuantityEvent()
        {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged when a handler is attached; each setter calls it after storing,
        /// without comparing old and new values.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public int QuantityEventID
        {
            get { return _QuantityEventID; }
            set { _QuantityEventID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QuantityEventID")); }
        }

        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID")); }
        }

        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID")); }
        }

        public string QuantityName
        {
            get { return _QuantityName; }
            set { _QuantityName = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QuantityName")); }
        }

        /// <summary>
        /// StartDate, EndDate, QuantityBreak, ExtendDiscount and MaxUnits are stored as given with
        /// no indexer checks, so an end date before the start date still leaves IsValid true.
        /// </summary>
        public DateTime StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StartDate")); }
        }

        public DateTime EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EndDate")); }
        }

        public int QuantityBreak
        {
            get { return _QuantityBreak; }
            set { _QuantityBreak = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QuantityBreak")); }
        }

        public bool ExtendDiscount
        {
            get { return _ExtendDiscount; }
            set { _ExtendDiscount = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ExtendDiscount")); }
        }

        public int MaxUnits
        {
            get { return _MaxUnits; }
            set { _MaxUnits = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxUnits")); }
        }

        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID")); }
        }

        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime")); }
        }

        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName")); }
        }

        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Active")); }
        }

        /// <summary>
        /// Lazily creates an empty HashSet on first read, so items can be added to a new event
        /// without assigning the collection first.
        /// </summary>
        public virtual ICollection<QuantityItem> QuantityItems
        {
            get
            {
                if (_QuantityItems == null)
                {
                    _QuantityItems = new HashSet<QuantityItem>();
                }
                return _QuantityItems;
            }
            set { _QuantityItems = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("QuantityItems")); }
        }
    }
}
