/*
 * Holds one logged e-mail as a plain property bag. It has scalar values for addresses, subject,
 * body, send status and audit fields. It also has navigation properties to a template, a customer,
 * another record of its own type, and sets of orders, reservations and membership rows. Every
 * setter first writes its backing field and then raises PropertyChanged with the property's name,
 * so a handler that reads the property sees the new value. Collection properties create an empty
 * HashSet the first time they are read. No member checks or links values against each other, so
 * each key and its matching navigation reference are set independently.
 */
using System;
using System.Collections.Generic;
using TALLARIO.DataLayer;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class EmailSent : DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
    {
        /// <summary>
        /// Leaves every field at its initializer: numbers are zero, nullable values are null,
        /// strings are empty, and collections stay null until first read.
        /// </summary>
        public EmailSent()
        {
        }

        private int _EmailSentID;
        private int _CompanyID;
        private int _StoreID;
        private int _EmailTemplateID;
        private int? _ParentEmailSentID;
        private DateTime? _DateSent;
        private short _SentStatus;
        /// <summary>
        /// Text fields start as empty strings, so a new record reads "" instead of null; the
        /// setters accept null, so a null can still be stored afterward.
        /// </summary>
        private string _Subject = string.Empty;
        private string _FromAddress = string.Empty;
        private string _ToAddress = string.Empty;
        private string _ReplyAddress = string.Empty;
        private string _ExceptionReason = string.Empty;
        private string _BodyText = string.Empty;
        private int _UpdateUserID;
        /// <summary>
        /// Not nullable, so until it is assigned it holds DateTime.MinValue rather than no value.
        /// </summary>
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// Null means this record carries no customer key; it is kept separately from the Customer
        /// reference, and changing one leaves the other as it was.
        /// </summary>
        private int? _CustomerID;
        private EmailTemplate _EmailTemplate;

        private ICollection<MembershipMember> _MembershipMembers;

        private ICollection<WorkOrder> _WorkOrders;
        private Customer _Customer;
        /// <summary>
        /// The record refers to its own type twice, once as a set here and once as the single
        /// reference below; this class does not keep either in step with ParentEmailSentID.
        /// </summary>
        private ICollection<EmailSent> _EmailSent1;
        private EmailSent _EmailSent2;
        private ICollection<MembershipRecurringPayment> _MembershipRecurringPayments;
        private ICollection<RangeLaneReservation> _RangeLaneReservations;
        private ICollection<RangeClassReservation> _RangeClassReservations;
        private ICollection<SpecialOrderDetail> _SpecialOrderDetails;
        /// <summary>
        /// Two separate sets of the same detail type: an item added to one is not added to the
        /// other, and the same item may sit in both.
        /// </summary>
        private ICollection<WaitingPeriodDetail> _WaitingPeriodDetails;
        private ICollection<WaitingPeriodDetail> _WaitingPeriodDetails1;
        private ICollection<SalesOrder> _SalesOrders;

        /// <summary>
        /// Raised by every setter even when the new value equals the old one, because no setter
        /// compares values before notifying.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes this record as the sender, so one handler attached to many records can tell which
        /// one changed.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Without subscribers the delegate is null and invoking it would throw
            // NullReferenceException, so nothing is raised in that case.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        public int EmailSentID
        {
            get { return _EmailSentID; }
            set
            {
                // The field is written before the event is raised, so a handler that reads
                // EmailSentID gets the new value, not the old one.
                _EmailSentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSentID"));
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

        /// <summary>
        /// Holds the template key only; assigning it does not change the EmailTemplate reference,
        /// and assigning the reference does not change this key.
        /// </summary>
        public int EmailTemplateID
        {
            get { return _EmailTemplateID; }
            set
            {
                _EmailTemplateID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailTemplateID"));
            }
        }

        /// <summary>
        /// Nullable, so null means no parent key is stored; any int is accepted, including this
        /// record's own EmailSentID, since no check is made.
        /// </summary>
        public int? ParentEmailSentID
        {
            get { return _ParentEmailSentID; }
            set
            {
                _ParentEmailSentID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ParentEmailSentID"));
            }
        }

        /// <summary>
        /// Nullable, unlike UpdateDateTime, so the send time can stay unset while the rest of the
        /// record is filled in.
        /// </summary>
        public DateTime? DateSent
        {
            get { return _DateSent; }
            set
            {
                _DateSent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DateSent"));
            }
        }

        /// <summary>
        /// Stored as a short with no range check; this class does not define what each value means.
        /// </summary>
        public short SentStatus
        {
            get { return _SentStatus; }
            set
            {
                _SentStatus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SentStatus"));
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

        public string ToAddress
        {
            get { return _ToAddress; }
            set
            {
                _ToAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToAddress"));
            }
        }

        public string ReplyAddress
        {
            get { return _ReplyAddress; }
            set
            {
                _ReplyAddress = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReplyAddress"));
            }
        }

        /// <summary>
        /// Starts empty and is never cleared by this class when SentStatus or DateSent change, so a
        /// caller reusing a record must reset it explicitly.
        /// </summary>
        public string ExceptionReason
        {
            get { return _ExceptionReason; }
            set
            {
                _ExceptionReason = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ExceptionReason"));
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

        public int? CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
        }

        /// <summary>
        /// Virtual so Entity Framework can override it in a generated proxy type for lazy loading.
        /// </summary>
        public virtual EmailTemplate EmailTemplate
        {
            get { return _EmailTemplate; }
            set
            {
                _EmailTemplate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailTemplate"));
            }
        }

        /// <summary>
        /// When the field is null, the first read creates and stores an empty HashSet without
        /// raising PropertyChanged, so callers can add items without a null check. Assigning null
        /// through the setter only makes the next read create a fresh empty set. Adding or removing
        /// items inside the set raises no notification from this class.
        /// </summary>
        public virtual ICollection<MembershipMember> MembershipMembers
        {
            get
            {
                if (_MembershipMembers == null)
                {
                    _MembershipMembers = new HashSet<MembershipMember>();
                }
                return _MembershipMembers;
            }
            set
            {
                _MembershipMembers = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMembers"));
            }
        }
        /// <summary>
        /// Follows the same lazy pattern; a HashSet ignores an item that is already present, as
        /// judged by the item type's equality, so adding the same work order twice leaves one
        /// entry.
        /// </summary>
        public virtual ICollection<WorkOrder> WorkOrders
        {
            get
            {
                if (_WorkOrders == null)
                {
                    _WorkOrders = new HashSet<WorkOrder>();
                }
                return _WorkOrders;
            }
            set
            {
                _WorkOrders = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WorkOrders"));
            }
        }
        /// <summary>
        /// Reference counterpart of CustomerID; setting it to null leaves CustomerID holding its
        /// previous value.
        /// </summary>
        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }
        public virtual ICollection<EmailSent> EmailSent1
        {
            get
            {
                if (_EmailSent1 == null)
                {
                    _EmailSent1 = new HashSet<EmailSent>();
                }
                return _EmailSent1;
            }
            set
            {
                _EmailSent1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSent1"));
            }
        }
        /// <summary>
        /// A single reference to another record of the same type, set independently of
        /// ParentEmailSentID and of the EmailSent1 set.
        /// </summary>
        public virtual EmailSent EmailSent2
        {
            get { return _EmailSent2; }
            set
            {
                _EmailSent2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmailSent2"));
            }
        }
        public virtual ICollection<MembershipRecurringPayment> MembershipRecurringPayments
        {
            get
            {
                if (_MembershipRecurringPayments == null)
                {
                    _MembershipRecurringPayments = new HashSet<MembershipRecurringPayment>();
                }
                return _MembershipRecurringPayments;
            }
            set
            {
                _MembershipRecurringPayments = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipRecurringPayments"));
            }
        }
        public virtual ICollection<RangeLaneReservation> RangeLaneReservations
        {
            get
            {
                if (_RangeLaneReservations == null)
                {
                    _RangeLaneReservations = new HashSet<RangeLaneReservation>();
                }
                return _RangeLaneReservations;
            }
            set
            {
                _RangeLaneReservations = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeLaneReservations"));
            }
        }
        public virtual ICollection<RangeClassReservation> RangeClassReservations
        {
            get
            {
                if (_RangeClassReservations == null)
                {
                    _RangeClassReservations = new HashSet<RangeClassReservation>();
                }
                return _RangeClassReservations;
            }
            set
            {
                _RangeClassReservations = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeClassReservations"));
            }
        }
        public virtual ICollection<SpecialOrderDetail> SpecialOrderDetails
        {
            get
            {
                if (_SpecialOrderDetails == null)
                {
                    _SpecialOrderDetails = new HashSet<SpecialOrderDetail>();
                }
                return _SpecialOrderDetails;
            }
            set
            {
                _SpecialOrderDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SpecialOrderDetails"));
            }
        }
        public virtual ICollection<WaitingPeriodDetail> WaitingPeriodDetails
        {
            get
            {
                if (_WaitingPeriodDetails == null)
                {
                    _WaitingPeriodDetails = new HashSet<WaitingPeriodDetail>();
                }
                return _WaitingPeriodDetails;
            }
            set
            {
                _WaitingPeriodDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WaitingPeriodDetails"));
            }
        }
        public virtual ICollection<WaitingPeriodDetail> WaitingPeriodDetails1
        {
            get
            {
                if (_WaitingPeriodDetails1 == null)
                {
                    _WaitingPeriodDetails1 = new HashSet<WaitingPeriodDetail>();
                }
                return _WaitingPeriodDetails1;
            }
            set
            {
                _WaitingPeriodDetails1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WaitingPeriodDetails1"));
            }
        }
        /// <summary>
        /// Last of the lazily created sets: like the others, replacing the whole set notifies
        /// listeners, while changes made inside it do not.
        /// </summary>
        public virtual ICollection<SalesOrder> SalesOrders
        {
            get
            {
                if (_SalesOrders == null)
                {
                    _SalesOrders = new HashSet<SalesOrder>();
                }
                return _SalesOrders;
            }
            set
            {
                _SalesOrders = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrders"));
            }
        }
    }
}
