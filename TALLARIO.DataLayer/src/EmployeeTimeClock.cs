/*
 * Holds one employee's clock-in and clock-out entry for a company and store, with audit fields for
 * who last changed it, from which machine and when, plus an Active flag. Every setter stores its
 * value and then raises PropertyChanged with the property's name, so bound listeners hear about
 * each assignment. The linked Employee record is virtual, so Entity Framework can override it, for
 * example to load it lazily. HoursWorked is worked out from TimeIn and TimeOut on every read and
 * is never stored.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace TALLARIO.DataLayer
{
    /// <summary>Class that represents a EmployeeTimeClock in the database</summary>
    public class EmployeeTimeClock : DataLayerBase, INotifyPropertyChanged, Interfaces.IStandardFields, Interfaces.ICompanyStore
    {
        /// <summary>
        /// The parameterless constructor leaves every field at its default: ids zero, TimeIn and
        /// TimeOut null, Active false and UpdateMachineName empty.
        /// </summary>
        public EmployeeTimeClock() { }

        /// <summary>Event that fires when the value of a property changes</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Triggers the PropertyChangedEvent</summary>
        /// <param name="e">Arguments describing which property was changed</param>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The event is raised only when at least one handler is subscribed, and the sender is
            // always this record.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        // Declarations for EmployeeTimeClock table fields

        private int _EmployeeTimeClockID;
        private int _CompanyID;
        private int _StoreID;
        private int _EmployeeID;
        /// <summary>
        /// Null until the employee clocks in; while it is null, HoursWorked returns zero.
        /// </summary>
        private DateTime? _TimeIn;
        /// <summary>
        /// Null while the shift is still open; HoursWorked then measures up to the current time
        /// instead.
        /// </summary>
        private DateTime? _TimeOut;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        /// <summary>
        /// Starts empty rather than null, so the name can be read before it is ever assigned.
        /// </summary>
        private string _UpdateMachineName = String.Empty;
        private bool _Active;

        /// <summary>EmployeeTimeClockID of this EmployeeTimeClock</summary>
        public int EmployeeTimeClockID
        {
            get { return _EmployeeTimeClockID; }
            set
            {
                _EmployeeTimeClockID = value;
                // The event is raised on every assignment, even when the new value equals the old
                // one.
                OnPropertyChanged(new PropertyChangedEventArgs("EmployeeTimeClockID"));
            }
        }

        /// <summary>CompanyID of this EmployeeTimeClock</summary>
        public int CompanyID
        {
            get { return this._CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        /// <summary>Parent StoreID of this EmployeeTimeClock</summary>
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        public int EmployeeID
        {
            get { return _EmployeeID; }
            set
            {
                _EmployeeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID"));
            }
        }

        public DateTime? TimeIn
        {
            get { return _TimeIn; }
            set
            {
                _TimeIn = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimeIn"));
            }
        }

        public DateTime? TimeOut
        {
            get { return _TimeOut; }
            set
            {
                _TimeOut = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TimeOut"));
            }
        }

        /// <summary>The last UserID (store) to update this transaction</summary>
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        /// <summary>The last date/time the information in this record was modified</summary>
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        /// <summary>The computer name of the last computer to update this transaction record</summary>
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        /// <summary>Indicates if this record is still in active use</summary>
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        // Declarations for Variables that represent links to records from other tables

        private Employee _Employee;

        /// <summary>Linked Employee Data record for this EmployeeTimeClock Record</summary>
        public virtual Employee Employee
        {
            get { return _Employee; }
            set
            {
                // Setting this link does not change EmployeeID, and setting EmployeeID does not
                // change this link.
                _Employee = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
            }
        }


        // Calculated Properties

        /// <summary>Calculated property that returns the total amount of time worked within this time clock entry</summary>
        /// <returns>The decimal number of hours worked</returns>
        public decimal HoursWorked
        {
            get
            {
                // Stays zero when TimeIn has no value, even if TimeOut is set.
                decimal hours = 0;

                if (TimeIn.HasValue)
                {
                    // The minute count from DateDiff is cast to decimal before the division by 60,
                    // so fractions are kept: 90 minutes gives 1.5 hours, where integer division
                    // would give 1. Without a TimeOut the end point is DateTime.Now, so an open
                    // entry grows with each read.
                    if (TimeOut.HasValue)
                        hours = ((decimal)new Itenso.TimePeriod.DateDiff(TimeIn.Value, TimeOut.Value).Minutes / 60);
                    else
                        hours = ((decimal)new Itenso.TimePeriod.DateDiff(TimeIn.Value, DateTime.Now).Minutes / 60);
                }

                return hours;
            }
        }

    }
}
