/*
 * Ties an email template to a company and store with a time span stored as ticks, plus update
 * stamps and an active flag. Each setter stores its value and raises PropertyChanged. There is no
 * validation. The template can be reached through either EmailTemplateID or the EmailTemplate
 * reference, and this class does not keep the two in step.
 */
using System;
using System.ComponentModel;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class EmailSchedule : DataLayerBase, IStandardFields, ICompanyStore
    {
        #region Constructors

        public EmailSchedule()
        {

        }

        #endregion

        #region Raise Property Changed

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Notifies subscribers only when some are present; every setter calls it unconditionally.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

        #region Database Mapped Public Properties

        private int _EmailScheduleID;
        /// <summary>
        /// EmailScheduleID - Key Field
        /// </summary>
        public int EmailScheduleID
        {
            get { return _EmailScheduleID; }
            set { _EmailScheduleID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailScheduleID")); }
        }

        /// <summary>
        /// Foreign key to the template; assigning EmailTemplate does not update this ID here, nor
        /// does assigning the ID update the reference.
        /// </summary>
        private int _EmailTemplateID;
        /// <summary>
        /// EmailTemplateID
        /// </summary>
        public int EmailTemplateID
        {
            get { return _EmailTemplateID; }
            set { _EmailTemplateID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailTemplateID")); }
        }

        private int _CompanyID;
        /// <summary>
        /// CompanyID
        /// </summary>
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }

        private int _StoreID;
        /// <summary>
        /// StoreID
        /// </summary>
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }

        /// <summary>
        /// Holds a TimeSpan as 100-nanosecond ticks in a long; convert it with TimeSpan.FromTicks.
        /// For example, 36,000,000,000 ticks is one hour and 864,000,000,000 is one day. Zero means
        /// a zero-length span, and negative values are not rejected here.
        /// </summary>
        private long _TimeSpanTicks;
        /// <summary>
        /// TimeSpanTicks
        /// </summary>
        public long TimeSpanTicks
        {
            get { return _TimeSpanTicks; }
            set { _TimeSpanTicks = value; OnPropertyChanged(new PropertyChangedEventArgs("TimeSpanTicks")); }
        }

        private int _UpdateUserID;
        /// <summary>
        /// UpdateUserID
        /// </summary>
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue until a caller stamps it.
        /// </summary>
        private DateTime _UpdateDateTime;
        /// <summary>
        /// UpdateDateTime
        /// </summary>
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }

        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// UpdateMachineName - Unicode
        /// </summary>
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }

        /// <summary>
        /// A plain flag; nothing in this class acts on it.
        /// </summary>
        private bool _Active;
        /// <summary>
        /// Active
        /// </summary>
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }


        #endregion

        #region Reference Public Properties

        /// <summary>
        /// Virtual so Entity Framework proxies can load the template lazily; it is null until
        /// loaded or assigned.
        /// </summary>
        private EmailTemplate _EmailTemplate;
        /// <summary>
        /// EmailTemplate - Reference to EmailTemplate
        /// </summary>
        public virtual EmailTemplate EmailTemplate
        {
            get { return _EmailTemplate; }
            set { _EmailTemplate = value; OnPropertyChanged(new PropertyChangedEventArgs("EmailTemplate")); }
        }

        #endregion
    }
}
