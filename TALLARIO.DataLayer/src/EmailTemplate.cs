/*
 * Holds one reusable e-mail template: a name, subject, body, company and store keys, audit fields
 * and an optional reserved template key. Its from and reply-to addresses are each paired with a
 * use-global flag. As on the sent-mail record, each setter stores the value and then raises
 * PropertyChanged with the property name, and both collection properties create an empty HashSet
 * on first read. The flags and addresses are stored side by side, and no member here chooses
 * between them.
 */
using System;
using System.Collections.Generic;
using TALLARIO.DataLayer;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Data.Entity.Core.Objects;

namespace TALLARIO.DataLayer
{
    public class EmailTemplate : DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
    {
        /// <summary>
        /// Leaves the fields at their initializers: empty strings, false flags, zero keys, a null
        /// reserved key and null collections.
        /// </summary>
        public EmailTemplate()
        {
        }

        private int _EmailTemplateID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Defaults to the empty string rather than null; the setters accept null later, since no
        /// value is checked.
        /// </summary>
        private string _EmailName = string.Empty;
        private string _Subject = string.Empty;
        private string _FromAddress = string.Empty;
        /// <summary>
        /// Stored beside FromAddress without touching it: setting the flag to true keeps the
        /// address text, so setting it back to false finds the earlier address still in place.
        /// </summary>
        private bool _FromAddressUseGlobal;
        private string _ReplyToAddress = string.Empty;
        /// <summary>
        /// Behaves like FromAddressUseGlobal: ReplyToAddress keeps its text whichever way this flag
        /// is set.
        /// </summary>
        private bool _ReplyToAddressUseGlobal;
        private string _BodyText = string.Empty;
        private int _UpdateUserID;
        /// <summary>
        /// Not nullable, so a new template reports DateTime.MinValue here until a caller assigns a
        /// time.
        /// </summary>
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// Nullable, so null means no reserved template key is stored; any int is accepted with no
        /// range check.
        /// </summary>
        private int? _ReservedEmailTemplateID;

        private ICollection<EmailSent> _EmailSents;
        private ICollection<EmailSchedule> _EmailSchedules;

        /// <summary>
        /// Raised on every assignment, even one that repeats the current value, because no setter
        /// compares first.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no handlers attached the delegate is null, so the check keeps an unobserved
            // template from throwing NullReferenceException.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        public int EmailTemplateID
        {
            get { return _EmailTemplateID; }
            set
            {
                // The field is written before notifying, so handlers reading EmailTemplateID
                // during the event see the new value.
                _EmailTemplateID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailTemplateID"));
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

        public string EmailName
        {
            get { return _EmailName; }
            set
            {
                _EmailName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailName"));
            }
        }

        public string Subject
        {
            get { return _Subject; }
            set
            {
                _Subject = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Subject"));
            }
        }

        public string FromAddress
        {
            get { return _FromAddress; }
            set
            {
                _FromAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FromAddress"));
            }
        }

        public bool FromAddressUseGlobal
        {
            get { return _FromAddressUseGlobal; }
            set
            {
                _FromAddressUseGlobal = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FromAddressUseGlobal"));
            }
        }

        public string ReplyToAddress
        {
            get { return _ReplyToAddress; }
            set
            {
                _ReplyToAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReplyToAddress"));
            }
        }

        public bool ReplyToAddressUseGlobal
        {
            get { return _ReplyToAddressUseGlobal; }
            set
            {
                _ReplyToAddressUseGlobal = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReplyToAddressUseGlobal"));
            }
        }

        public string BodyText
        {
            get { return _BodyText; }
            set
            {
                _BodyText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BodyText"));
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

        public int? ReservedEmailTemplateID
        {
            get { return _ReservedEmailTemplateID; }
            set
            {
                _ReservedEmailTemplateID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReservedEmailTemplateID"));
            }
        }

        /// <summary>
        /// On the first read of a null field, creates an empty set without notifying. Assigning a
        /// set here does not update the EmailTemplate reference of any EmailSent it holds, nor
        /// their EmailTemplateID.
        /// </summary>
        public virtual ICollection<EmailSent> EmailSents
        {
            get
            {
                if (_EmailSents == null)
                {
                    _EmailSents = new HashSet<EmailSent>();
                }
                return _EmailSents;
            }
            set
            {
                _EmailSents = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSents"));
            }
        }
        /// <summary>
        /// Same lazy pattern as EmailSents: replacing the whole set raises PropertyChanged, but
        /// adding or removing schedules inside it does not.
        /// </summary>
        public virtual ICollection<EmailSchedule> EmailSchedules
        {
            get
            {
                if (_EmailSchedules == null)
                {
                    _EmailSchedules = new HashSet<EmailSchedule>();
                }
                return _EmailSchedules;
            }
            set
            {
                _EmailSchedules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSchedules"));
            }
        }
    }
}
