/*
 * Holds one employee login record as a change-notifying entity. The record has an employee key,
 * login and logout times, a failed-attempt count with the time of the first failure, and an
 * optional application session and type. Each setter stores its value and then raises
 * PropertyChanged through OnPropertyChanged with the property's name, so listeners see every
 * write, even one that repeats the current value. The Employee and ApplicationSession references
 * sit beside the plain EmployeeID and ApplicationSessionID keys, and no code here keeps each key
 * and its reference in step.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Entity Representing Employee Login Tracking
    /// </summary>
    public class LoginTracking : DataLayerBase, AxisBaseEntityModel.IAuditable
    {
        #region Fileds
        private int _LoginTrackingID;
        private int _EmployeeID;

        /// <summary>
        /// The times are nullable, so a record can be stored before a login or logout time exists;
        /// null is the unset state, not DateTime.MinValue.
        /// </summary>
        private DateTime? _LoggedInTime;
        private DateTime? _LoggedOutTime;
        /// <summary>
        /// Starts at 0 on a new instance; nothing here increments, caps or resets it, and the
        /// setter accepts any int, negatives included.
        /// </summary>
        private int _FailAttempts;
        /// <summary>
        /// Stored independently of _FailAttempts: changing the count never sets or clears this
        /// time, and the reverse also holds.
        /// </summary>
        private DateTime? _InitialFailedDateTime;

        /// <summary>
        /// Both are nullable, so a login record can exist with no session and no application type.
        /// </summary>
        private int? _ApplicationSessionID;
        private int? _ApplicationType;
        /// <summary>
        /// Employee entity which is navigated from the Linq-to-SQL
        /// </summary>
        private Employee _Employee;
        /// <summary>
        /// ApplicationSession entity which is navigated from the Linq-to-SQL
        /// </summary>
        private ApplicationSession _ApplicationSession; 
        #endregion

        #region Constructor
        public LoginTracking()
        {

        }
        #endregion

        #region Property Changed Event
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The event is raised only when at least one handler is attached; with no subscribers a
        /// write just stores the value.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, e);
        }
        #endregion

        #region Properties
        public Int32 LoginTrackingID
        {
            get
            {
                return _LoginTrackingID;
            }
            set
            {
                _LoginTrackingID = value;
                // The string must match the property name exactly, because listeners match on it.
                // A rename that misses the string silently stops their updates, and the same holds
                // for every setter below.
                OnPropertyChanged(new PropertyChangedEventArgs("LoginTrackingID"));
            }
        }

        public Int32 EmployeeID
        {
            get
            {
                return _EmployeeID;
            }
            set
            {
                _EmployeeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID"));
            }
        }
        public DateTime? LoggedInTime
        {
            get
            {
                return _LoggedInTime;
            }
            set
            {
                _LoggedInTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LoggedInTime"));
            }
        }

        public DateTime? LoggedOutTime
        {
            get
            {
                return _LoggedOutTime;
            }
            set
            {
                _LoggedOutTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LoggedOutTime"));
            }
        }
        public Int32 FailAttempts
        {
            get
            {
                return _FailAttempts;
            }
            set
            {
                _FailAttempts = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FailAttempts"));
            }
        }
        public DateTime? InitialFailedDateTime
        {
            get
            {
                return _InitialFailedDateTime;
            }
            set
            {
                _InitialFailedDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InitialFailedDateTime"));
            }
        }
        public int? ApplicationSessionID
        {
            get
            {
                return _ApplicationSessionID;
            }
            set
            {
                // Changing this key neither clears nor reloads the ApplicationSession reference,
                // and setting that reference does not update this key.
                _ApplicationSessionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ApplicationSessionID"));
            }
        }

        public int? ApplicationType
        {
            get
            {
                return _ApplicationType;
            }
            set
            {
                _ApplicationType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ApplicationType"));
            }
        }

 

        /// <summary>
        /// Employee entity which is navigated from the Linq-to-SQL
        /// </summary>        
        public virtual Employee Employee
        {
            get
            {
                return _Employee;
            }
            set
            {
                // Only the name Employee is announced here; EmployeeID keeps its value and raises
                // nothing.
                _Employee = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
            }
        }
        /// <summary>
        /// ApplicationSession entity which is navigated from the Linq-to-SQL
        /// </summary>        
        public virtual ApplicationSession ApplicationSession
        {
            get
            {
                return _ApplicationSession;
            }
            set
            {
                _ApplicationSession = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ApplicationSession"));
            }
        }

        #endregion
    }
}
