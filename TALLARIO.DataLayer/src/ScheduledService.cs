/*
 * Stores the settings for one background job per company and store: a display name, a job key, a
 * cron expression as text, an integer recurrence pattern and two permission flags. Each setter
 * writes its field and then raises PropertyChanged with the property's name. Values are kept
 * exactly as given. The cron text is not parsed, RecurrencePattern is not interpreted, and CanEdit
 * and CanDeactivate do not block any setter in this class.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TALLARIO.DataLayer
{
    public class ScheduledService : DataLayerBase, IStandardFields, ICompanyStore
    {

        int _ScheduledServiceID;
        int _CompanyID;
        int _StoreID;
        string _ServiceName = string.Empty;
        /// <summary>
        /// The summary calls JobKey unique, but nothing here compares keys. Assigning a key that
        /// another record already uses is accepted and notified.
        /// </summary>
        string _JobKey = string.Empty;
        /// <summary>
        /// Kept as an opaque string, so a malformed cron expression is stored without error. The
        /// 50-character limit in the summary is not checked either.
        /// </summary>
        string _CronSchedule = string.Empty;
        int _UpdateUserID;
        DateTime _UpdateDateTime;
        string _UpdateMachineName = string.Empty;
        bool _Active ;
        /// <summary>
        /// A new instance holds 0 here until assigned. This class gives the number no meaning of
        /// its own.
        /// </summary>
        int _RecurrencePattern;
        /// <summary>
        /// Both permission flags default to false on a new instance.
        /// </summary>
        bool _CanEdit ;
        bool _CanDeactivate ;


        /// <summary>
        /// Constructor
        /// </summary>
        public ScheduledService()
        {
        }


        /// <summary>
        /// Handler
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies auto-generated proxy in DbSet when there is a poperty changed message
        /// </summary>
        /// <param name="e"></param>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // check for null
            if (PropertyChanged != null)
            {
                // The entity is passed as the sender. No handler means no event.
                PropertyChanged(this, e);
            }
        }


        public int ScheduledServiceID
        {
            get
            {
                return _ScheduledServiceID;
            }
            set
            {
                _ScheduledServiceID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ScheduledServiceID"));
            }

        }

        public int CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }

        }

        public int StoreID
        {
            get
            {
                return _StoreID;
            }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }

        }

        /// <summary>
        /// Name of the service
        /// Allowed Length = 50
        /// </summary>
        public string ServiceName
        {
            get
            {
                return _ServiceName;
            }
            set
            {
                _ServiceName = value;
                // Null or strings over 50 characters are accepted, because the setter does no
                // validation.
                OnPropertyChanged(new PropertyChangedEventArgs("ServiceName"));
            }
        }

        /// <summary>
        /// The unique Job key for the service
        /// Allowed Length = 50
        /// </summary>
        public string JobKey
        {
            get
            {
                return _JobKey;
            }
            set
            {
                _JobKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("JobKey"));
            }
        }

        /// <summary>
        /// Contains the current cron schedule.
        /// Allowed Length = 50
        /// </summary>
        public string CronSchedule
        {
            get
            {
                return _CronSchedule;
            }
            set
            {
                _CronSchedule = value;
                // Replacing the cron text raises only this notification. Nothing in this class
                // reschedules anything in response.
                OnPropertyChanged(new PropertyChangedEventArgs("CronSchedule"));
            }
        }

        public int UpdateUserID
        {
            get
            {
                return _UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }

        }

        public DateTime UpdateDateTime
        {
            get
            {
                return _UpdateDateTime;
            }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }

        }

        /// <summary>
        /// Machine that data was updated last
        /// Allowed Length = 64
        /// </summary>
        public string UpdateMachineName
        {
            get
            {
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                // Active and CanDeactivate are independent. Active can be set to false even when
                // CanDeactivate is false.
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        public int RecurrencePattern
        {
            get
            {
                return _RecurrencePattern;
            }
            set
            {
                _RecurrencePattern = value;
                // Like every other setter here, this one notifies even when the value is
                // unchanged.
                OnPropertyChanged(new PropertyChangedEventArgs("RecurrencePattern"));
            }
        }

        public bool CanEdit
        {
            get
            {
                return _CanEdit;
            }
            set
            {
                _CanEdit = value;
                // CanEdit is only stored. The ServiceName, JobKey and CronSchedule setters still
                // accept changes when it is false.
                OnPropertyChanged(new PropertyChangedEventArgs("CanEdit"));
            }
        }

        public bool CanDeactivate
        {
            get
            {
                return _CanDeactivate;
            }
            set
            {
                _CanDeactivate = value;
                // CanDeactivate is stored and notified like any other field. It is not consulted
                // when Active is set.
                OnPropertyChanged(new PropertyChangedEventArgs("CanDeactivate"));
            }
        }
    }
}
