/*
 * Holds one accounting entry as a bindable entity whose property setters raise change
 * notifications, with lazily loaded parent and child links. Its status reads have side effects:
 * reading GenerationStatusType or PostingHistory while an entry is Due compares the clock with the
 * posting period or the vendor invoice due date, and can rewrite the stored status bytes to
 * OverDue. Split lines are read through AcSplitEntries, a cached collection of the active lines.
 * That cache feeds the totals, the adjustment lookups and the history text. Messages added through
 * AddError share one running counter that orders them by severity, and the typed status setters
 * call RefreshHistoryInfo so bound screens re-read every derived label.
 */
#region

using System;


using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;

using AxisBaseEntityModel;
using TALLARIO.DataLayer.Interfaces;

using AxisCommonModel;
using Itenso.TimePeriod;

#endregion

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Implements INotifyPropertyChanged by hand; every derived property further down depends on
    /// listeners re-reading it after the events raised from setters, AddError and
    /// RefreshHistoryInfo.
    /// </summary>
    public class AccountingEntry : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Constructor

        public AccountingEntry()
        {
        }

        #endregion

        #region "Database Field Events And Notifications"

        #region "PropertyChangedEventHandler & Methods"

        /// <summary>
        /// Raised with the property name from every setter, whether or not the value changed; only
        /// the two selection flags near the end test for a real change first.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Tests for a subscriber before invoking, so an entity with no bound listener can still be
        /// assigned freely.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        #endregion

        private int _AccountingEntryID;
        private int _CompanyID;
        private int _StoreID;
        private long? _VendorInvoiceID;
        private int _AccountingAreaID;
        /// <summary>
        /// End of the posting period. With the start, it sets the overdue deadline for non-invoice
        /// entries and decides between the short and long forms of DisplayPeriod and
        /// QbPtPostingDate.
        /// </summary>
        private DateTime _PostingPeriodTo;
        private DateTime _PostingPeriodFrom;
        private DateTime? _GeneratedOn;
        private int? _GeneratedBy;
        private DateTime? _PostedOn;
        private int? _PostedBy;
        /// <summary>
        /// Raw byte of GenerationStatusEnum. It is nullable in storage, but GenerationStatusType
        /// casts it without a null test, so it must hold a value before that property or any
        /// history label is read.
        /// </summary>
        private byte? _GenerationStatus;
        private bool _IsRegenerated;
        /// <summary>
        /// When set, the generation labels read as a replacement entry.
        /// </summary>
        private int? _OriginalEntryID;
        /// <summary>
        /// Raw byte of PostingStatusEnum; PostingStatusType reads its Value, so a null here throws
        /// InvalidOperationException when any posting label is read.
        /// </summary>
        private byte? _PostingStatus;
        private string _QbPtReference = string.Empty;
        private long? _TransactionID;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private long? _PurchaseOrderID;
        /// <summary>
        /// Raw byte of EntryTypeEnum; it selects the overdue rule, the header text, and which split
        /// lines count in the three totals.
        /// </summary>
        private byte _EntryType;
        private int? _ParentEntryID;

        #endregion

        #region Database field

        /// <summary>
        /// Like every setter in this region, it stores the value and notifies unconditionally, so
        /// assigning an unchanged value still refreshes bindings.
        /// </summary>
        public int AccountingEntryID
        {
            get { return _AccountingEntryID; }
            set
            {
                _AccountingEntryID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingEntryID"));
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

        public long? VendorInvoiceID
        {
            get { return _VendorInvoiceID; }
            set
            {
                _VendorInvoiceID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorInvoiceID"));
            }
        }

        public int AccountingAreaID
        {
            get { return _AccountingAreaID; }
            set
            {
                _AccountingAreaID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingAreaID"));
            }
        }

        public DateTime PostingPeriodTo
        {
            get { return _PostingPeriodTo; }
            set
            {
                _PostingPeriodTo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PostingPeriodTo"));
            }
        }

        public DateTime PostingPeriodFrom
        {
            get { return _PostingPeriodFrom; }
            set
            {
                _PostingPeriodFrom = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PostingPeriodFrom"));
            }
        }

        public DateTime? GeneratedOn
        {
            get { return _GeneratedOn; }
            set
            {
                _GeneratedOn = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GeneratedOn"));
            }
        }

        public int? GeneratedBy
        {
            get { return _GeneratedBy; }
            set
            {
                _GeneratedBy = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GeneratedBy"));
            }
        }

        public DateTime? PostedOn
        {
            get { return _PostedOn; }
            set
            {
                _PostedOn = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PostedOn"));
            }
        }

        public int? PostedBy
        {
            get { return _PostedBy; }
            set
            {
                _PostedBy = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PostedBy"));
            }
        }

        public byte? GenerationStatus
        {
            get { return _GenerationStatus; }
            set
            {
                _GenerationStatus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GenerationStatus"));
            }
        }

        public bool IsRegenerated
        {
            get { return _IsRegenerated; }
            set
            {
                _IsRegenerated = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsRegenerated"));
            }
        }

        public int? OriginalEntryID
        {
            get { return _OriginalEntryID; }
            set
            {
                _OriginalEntryID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OriginalEntryID"));
            }
        }

        public byte? PostingStatus
        {
            get { return _PostingStatus; }
            set
            {
                _PostingStatus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PostingStatus"));
            }
        }

        public string QbPtReference
        {
            get { return _QbPtReference; }
            set
            {
                _QbPtReference = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QbPtReference"));
            }
        }

        public long? TransactionID
        {
            get { return _TransactionID; }
            set
            {
                _TransactionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransactionID"));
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

        public long? PurchaseOrderID
        {
            get { return _PurchaseOrderID; }
            set
            {
                _PurchaseOrderID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderID"));
            }
        }

        public byte EntryType
        {
            get { return _EntryType; }
            set
            {
                _EntryType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EntryType"));
            }
        }

        public int? ParentEntryID
        {
            get { return _ParentEntryID; }
            set
            {
                _ParentEntryID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ParentEntryID"));
            }
        }

        #endregion

        #region "Parent Table Mapping"

        private AccountingArea _AccountingArea;

        /// <summary>
        /// Parent link read by EntryAAName without a null test, so it must be loaded before that
        /// name is shown.
        /// </summary>
        public virtual AccountingArea AccountingArea
        {
            get { return _AccountingArea; }
            set
            {
                _AccountingArea = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingArea"));
            }
        }

        private PurchaseOrder _PurchaseOrder;

        /// <summary>
        /// Must be loaded for the two estimated liability entry types, whose DisplayHeader reads
        /// its number and date.
        /// </summary>
        public virtual PurchaseOrder PurchaseOrder
        {
            get { return _PurchaseOrder; }
            set
            {
                _PurchaseOrder = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrder"));
            }
        }

        private VendorInvoice _VendorInvoice;

        /// <summary>
        /// Must be loaded for vendor invoice and vendor credit entries, whose DisplayHeader reads
        /// its reference number; for vendor invoice entries its due date also decides OverDue.
        /// </summary>
        public virtual VendorInvoice VendorInvoice
        {
            get { return _VendorInvoice; }
            set
            {
                _VendorInvoice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorInvoice"));
            }
        }

        #endregion

        #region "Child Tables Mapping"

        private ICollection<AccountingSplitEntry> _AccountingSplitEntries;

        /// <summary>
        /// Created empty on first read when no collection was assigned, so callers never receive
        /// null; this creation raises no notification.
        /// </summary>
        public virtual ICollection<AccountingSplitEntry> AccountingSplitEntries
        {
            get
            {
                if (_AccountingSplitEntries == null)
                {
                    _AccountingSplitEntries = new HashSet<AccountingSplitEntry>();
                }
                return _AccountingSplitEntries;
            }
            set
            {
                _AccountingSplitEntries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingSplitEntries"));
            }
        }

        #endregion

        #region "2-Way Mapping"

        /// <summary>
        /// Linked transaction; HACustomer takes the customer from it for the HAC entry types.
        /// </summary>
        private Transaction _Transaction;

        public virtual Transaction Transaction
        {
            get { return _Transaction; }
            set
            {
                _Transaction = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Transaction"));
            }
        }

        /// <summary>
        /// Throws NullReferenceException when AccountingArea has not been loaded.
        /// </summary>
        public string EntryAAName
        {
            get { return AccountingArea.AccountingAreaName; }
        }

        #endregion

        #region "Custom fields and Method to handle UI Data Binding errors and Warnings during Generation and Postings Attempts"

        /// <summary>
        /// One screen message. AddError uses SeverityCode 0 for notes, 1 for warnings and 2 for
        /// errors; HasWarning reads the 1s and HasError reads the 2s.
        /// </summary>
        public struct ErrorMessage
        {
            private byte _SeverityCode;
            private int _SortNumber;
            private string _Message;


            public byte SeverityCode
            {
                get { return _SeverityCode; }
                set { _SeverityCode = value; }
            }


            /// <summary>
            /// Sort key built by AddError from a severity band plus the running message count.
            /// </summary>
            public int SortNumber
            {
                get { return _SortNumber; }
                set { _SortNumber = value; }
            }

            public string Message
            {
                get { return _Message; }
                set { _Message = value; }
            }

            public ErrorMessage(byte severirty, int sort, string errormsg)
            {
                _SeverityCode = severirty;
                _SortNumber = sort;
                _Message = errormsg;
            }
        }

        /// <summary>
        /// Null until the first AddError call, so every reader below tests for null.
        /// </summary>
        public ObservableCollection<ErrorMessage> Errors { get; set; }

        /// <summary>
        /// Empties the list but keeps msgCounter, so sort numbers keep rising across resets. It
        /// raises no notification, and does nothing while the list is still null.
        /// </summary>
        public void ResetErrors()
        {
            if (Errors != null)
            {
                Errors.Clear();
                return;
            }
        }

        /// <summary>
        /// Running count shared by all severities; it is reset only when AddError creates a fresh
        /// list.
        /// </summary>
        private int msgCounter = 0;

        /// <summary>
        /// Example: on a fresh list, a note, then a warning, then an error get sort numbers 301,
        /// 402 and 503. Sorting by SortNumber therefore puts notes before warnings before errors,
        /// in arrival order within each band, as long as the count stays below 100.
        /// </summary>
        public void AddError(byte severity, string message)
        {
            if (Errors == null)
            {
                Errors = new ObservableCollection<ErrorMessage>();
                msgCounter = 0;
            }
            msgCounter++;
            // A severity outside 0 to 2 still advances the counter but adds no message, and the
            // notifications below fire anyway.
            switch (severity)
            {
                case 0:
                    Errors.Add(new ErrorMessage(severity, msgCounter + 300, message));
                    break;
                case 1:
                    Errors.Add(new ErrorMessage(severity, msgCounter + 400, message));
                    break;
                case 2:
                    Errors.Add(new ErrorMessage(severity, msgCounter + 500, message));
                    break;
            }
            // The two history labels are notified as well, so bound views re-read them together
            // with the new message list.
            OnPropertyChanged(new PropertyChangedEventArgs("Errors"));
            OnPropertyChanged(new PropertyChangedEventArgs("GenerationHistory"));
            OnPropertyChanged(new PropertyChangedEventArgs("PostingHistory"));
        }

        /// <summary>
        /// Unsaved lines are those with an AccountingSplitEntryID of zero. This reads the full
        /// AccountingSplitEntries, not the active-only cache, so inactive lines are included.
        /// </summary>
        public List<AccountingSplitEntry> GetNewUserAdjustedSplitsEntries()
        {
            return AccountingSplitEntries.Where(acse => acse.IsUserAdjusted && acse.AccountingSplitEntryID == 0).ToList();
        }

        public List<AccountingSplitEntry> GetAllUserAdjustedSplitsEntries()
        {
            return AccountingSplitEntries.Where(acse => acse.IsUserAdjusted).ToList();
        }

        /// <summary>
        /// True when there is any severity-2 message or any unsaved user-adjusted split line that
        /// reports its own error; warnings alone never make this true.
        /// </summary>
        public bool HasError
        {
            get
            {
                if ((Errors != null && Errors.Where(e => e.SeverityCode == 2).Any()) || GetNewUserAdjustedSplitsEntries().Any(acse => acse.HasError))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only severity-1 messages count; an entry holding only errors reports no warning.
        /// </summary>
        public bool HasWarning
        {
            get
            {
                if (Errors != null)
                {
                    if (Errors.Where(e => e.SeverityCode == 1).Any())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the active-line cache, so an adjusted line that is inactive does not count.
        /// </summary>
        public bool IsUserAdjusted
        {
            get { return AcSplitEntries.Where(acse => acse.IsUserAdjusted).Any(); }
        }

        /// <summary>
        /// A line counts when its account is typed as one of the three imbalance-adjustment
        /// accounts; lines with no account are skipped.
        /// </summary>
        public bool HasAdjustmentEntry
        {
            get
            {
                return
                    AcSplitEntries.Where(
                        acse =>
                        acse.AcQbPtAccount != null &&
                        (acse.AcQbPtAccount.ImsAccountType == AcQbPtAccount.ImsAcTypeEnum.IncomeAdjustmentForImbalncedEntry ||
                         acse.AcQbPtAccount.ImsAccountType == AcQbPtAccount.ImsAcTypeEnum.COGSAdjustmentForImbalncedEntry ||
                         acse.AcQbPtAccount.ImsAccountType == AcQbPtAccount.ImsAcTypeEnum.BillAdjustmentForImbalncedEntry)).
                        Any();
            }
        }

        /// <summary>
        /// Counts every line in AccountingSplitEntries, active or not, so an entry whose lines are
        /// all inactive still has data.
        /// </summary>
        public bool HasNoData
        {
            get { return AccountingSplitEntries.Count() == 0; }
        }

        /// <summary>
        /// Regenerated and voided entries never report a zero amount, even when their total is
        /// zero. The status read here can itself promote a Due entry to OverDue.
        /// </summary>
        public bool HasZeroAmount
        {
            get { return TotalEntryAmount == 0.0000M && GenerationStatusType != GenerationStatusEnum.RegeneratedSuccessfully && GenerationStatusType != GenerationStatusEnum.VoidedSuccessfully; }
        }

        /// <summary>
        /// Returns the first imbalance-adjustment line in cache order, or null;
        /// ResetAdjustmentSplitEntry writes through this value.
        /// </summary>
        public AccountingSplitEntry AdjustmentSplitEntry
        {
            get
            {
                return
                    AcSplitEntries.Where(
                        acse =>
                        acse.AcQbPtAccount != null &&
                        (acse.AcQbPtAccount.ImsAccountType == AcQbPtAccount.ImsAcTypeEnum.IncomeAdjustmentForImbalncedEntry ||
                         acse.AcQbPtAccount.ImsAccountType == AcQbPtAccount.ImsAcTypeEnum.COGSAdjustmentForImbalncedEntry ||
                         acse.AcQbPtAccount.ImsAccountType == AcQbPtAccount.ImsAcTypeEnum.BillAdjustmentForImbalncedEntry)).
                        FirstOrDefault();
            }
        }

        /// <summary>
        /// Messages are joined in list order with no separator. When there are no messages, the
        /// generation label is returned instead.
        /// </summary>
        public string ErrorMessages
        {
            get
            {
                if (Errors != null && Errors.Count() > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (ErrorMessage err in Errors)
                    {
                        sb.Append(err.Message);
                    }
                    return sb.ToString();
                }
                else
                {
                    return GenerationHistory;
                }
            }
        }

        /// <summary>
        /// The values 1 and 2 are the two amount adjustments. EntryTypeName has no text for them or
        /// for the three HAC types, so their headers begin with an empty name.
        /// </summary>
        public enum EntryTypeEnum : byte
        {
            NotSet = 0,
            CreditAmountAdj = 1,
            DebitAmountAdj = 2,
            SalesEntry = 3,
            InventoryAndCOGSEntry = 4,
            EstimatedLiabilityEntryForPOsReceived = 5,
            EstimatedLiabilityReversalEntry = 6,
            VendorInvoiceEntry = 7,
            VendorCreditEntry = 8,
            HACCharge = 9,
            HACPayment = 10,
            HACCredit = 11
        }

        /// <summary>
        /// Entries in Due or OverDue get an empty QbPtEntryNumber; the getter below promotes a
        /// stored Due to OverDue once the deadline has passed.
        /// </summary>
        public enum GenerationStatusEnum : byte
        {
            GeneratedSuccessfully = 0,
            RegeneratedSuccessfully = 1,
            VoidedSuccessfully = 2,
            BeingGenerated = 3,
            BeingReGenerated = 4,
            BeingVoided = 5,
            GenerationError = 6,
            Due = 7,
            OverDue = 8,
            VoidedByAxis = 9
        }

        /// <summary>
        /// Not a pure read. A stored Due is promoted to OverDue in both status bytes when its
        /// deadline has passed; every other stored value is returned unchanged.
        /// </summary>
        public GenerationStatusEnum GenerationStatusType
        {
            get
            {
                // A null status skips this block and then fails at the return.
                if (GenerationStatus == (byte)GenerationStatusEnum.Due)
                {
                    // Vendor invoices turn OverDue on the invoice due date itself, compared with
                    // today's date; with no invoice loaded or no due date, they stay Due.
                    if (EntryType == (byte)EntryTypeEnum.VendorInvoiceEntry)
                    {
                        if (this.VendorInvoice != null && this.VendorInvoice.InvoiceDueDate != null)
                        {
                            if (System.DateTime.Now.Date >= this.VendorInvoice.InvoiceDueDate)
                            {
                                // Writes the raw bytes rather than the typed setters, so the
                                // in-progress flags and history are not refreshed here; only the
                                // two byte properties notify.
                                GenerationStatus = (byte)GenerationStatusEnum.OverDue;
                                PostingStatus = (byte)PostingStatusEnum.OverDue;
                            }
                        }
                    }
                    else
                    {
                        // Other entry types get a grace period equal to the period length after
                        // the period ends. A period from day 1 00:00:00 to day 7 23:59:59 spans 7
                        // days once the missing second is added, so the entry turns OverDue after
                        // day 14 23:59:59.
                        if (System.DateTime.Now > PostingPeriodTo.AddDays((PostingPeriodTo.AddSeconds(1) - PostingPeriodFrom).Days))
                        {
                            GenerationStatus = (byte)GenerationStatusEnum.OverDue;
                            PostingStatus = (byte)PostingStatusEnum.OverDue;
                        }
                    }
                }
                // Throws InvalidOperationException when GenerationStatus is null.
                return (GenerationStatusEnum)GenerationStatus;
            }
            set
            {
                GenerationStatus = Convert.ToByte(value);
                // The three Being states mark work in progress; any other value clears the flag.
                if (value == GenerationStatusEnum.BeingGenerated || value == GenerationStatusEnum.BeingReGenerated ||
                    value == GenerationStatusEnum.BeingVoided)
                {
                    IsGenRegenVoidInProgress = true;
                }
                else
                {
                    IsGenRegenVoidInProgress = false;
                }
                OnPropertyChanged(new PropertyChangedEventArgs("IsGenRegenVoidInProgress"));
                // Raises events for every derived label, since they all read the status.
                RefreshHistoryInfo();
            }
        }

        /// <summary>
        /// Plain auto-properties; listeners learn of changes only through the events raised by the
        /// typed status setters.
        /// </summary>
        public bool IsGenRegenVoidInProgress { get; set; }

        public bool IsPostingInProgress { get; set; }

        /// <summary>
        /// Numbering matches GenerationStatusEnum up to 8 and then diverges: 9 is NotApplicable
        /// here, and the last void code is 10 here but 9 in GenerationStatusEnum.
        /// </summary>
        public enum PostingStatusEnum : byte
        {
            PostedSuccessfully = 0,
            RegeneratedSuccessfully = 1,
            VoidedSuccessfully = 2,
            BeingPosted = 3,
            BeingReGenerated = 4,
            BeingVoided = 5,
            PostingError = 6,
            Due = 7,
            OverDue = 8,
            NotApplicable = 9,
            VoidedByAxis = 10,
            ReadyToPost = 11,
            ErrorsInSplitEntries = 12
        }

        public PostingStatusEnum PostingStatusType
        {
            // Throws InvalidOperationException when PostingStatus is null. Unlike the generation
            // getter, this read never promotes Due.
            get { return (PostingStatusEnum)PostingStatus.Value; }
            set
            {
                PostingStatus = Convert.ToByte(value);
                if (value == PostingStatusEnum.BeingPosted || value == PostingStatusEnum.BeingReGenerated ||
                    value == PostingStatusEnum.BeingVoided)
                {
                    IsPostingInProgress = true;
                }
                else
                {
                    IsPostingInProgress = false;
                }
                // Posted adds a note and PostingError adds an error, so every such assignment
                // appends another message, even when the status already held that value.
                switch (PostingStatusType)
                {
                    case PostingStatusEnum.PostedSuccessfully:
                        AddError(0, "Posted successfully");
                        break;
                    case PostingStatusEnum.PostingError:
                        AddError(2, "Not Posted due to error");
                        break;
                }
                OnPropertyChanged(new PropertyChangedEventArgs("IsPostingInProgress"));
                RefreshHistoryInfo();
            }
        }

        /// <summary>
        /// Every branch reads GenerationStatusType, so rendering this label can itself promote Due
        /// to OverDue.
        /// </summary>
        public string GenerationHistory
        {
            get
            {
                switch (GenerationStatusType)
                {
                    case GenerationStatusEnum.Due:
                        return "Due";
                    case GenerationStatusEnum.OverDue:
                        return "OverDue";
                    case GenerationStatusEnum.GeneratedSuccessfully:
                        // An empty line list is reported before a zero total, and a zero total
                        // before the replacement wording.
                        if (HasNoData)
                            return "No Data found!";
                        if (HasZeroAmount)
                            return "Zero Amounts!";
                        if (OriginalEntryID != null)
                            return "Replacement Entry:Generated";
                        return "Generated";
                    case GenerationStatusEnum.BeingGenerated:
                        return "Generating now ...";
                    case GenerationStatusEnum.BeingVoided:
                        return "Voiding now ...";
                    case GenerationStatusEnum.BeingReGenerated:
                        return "ReGenerating now ...";
                    case GenerationStatusEnum.VoidedSuccessfully:
                        if (OriginalEntryID != null)
                            return "Replacement Entry: Voided";
                        return "Voided";
                    case GenerationStatusEnum.VoidedByAxis:
                        return "Voided by Axis ...";
                    case GenerationStatusEnum.RegeneratedSuccessfully:
                        if (OriginalEntryID != null)
                            return "Replacement Entry: Regenerated";
                        return "Regenerated";
                    case GenerationStatusEnum.GenerationError:
                        if (OriginalEntryID != null)
                            return "Replacement Entry: Error";
                        return "Error";
                }
                // Reached only for a stored code outside the enum.
                return string.Empty;
            }
        }

        /// <summary>
        /// Not a pure read. A Due posting status is promoted through the PostingStatusType setter,
        /// which notifies listeners, including this very label, and refreshes history.
        /// </summary>
        public string PostingHistory
        {
            get
            {
                if (PostingStatusType == PostingStatusEnum.Due)
                {
                    switch (EntryType)
                    {
                        case (byte)EntryTypeEnum.SalesEntry:
                        case (byte)EntryTypeEnum.InventoryAndCOGSEntry:
                            // Only sales and COGS entries are checked here, by date, with a grace
                            // period equal to the period length. A 7-day period ending day 7
                            // 23:59:59 turns OverDue from day 15; other non-invoice types keep
                            // showing Due in this label.
                            if (System.DateTime.Now.Date > PostingPeriodTo.Date.AddDays((PostingPeriodTo.AddSeconds(1) - PostingPeriodFrom).Days))
                            {
                                PostingStatusType = PostingStatusEnum.OverDue;
                            }
                            break;
                        // Same rule as the generation getter: OverDue from the invoice due date
                        // itself.
                        case (byte)EntryTypeEnum.VendorInvoiceEntry:
                            if (this.VendorInvoice != null && this.VendorInvoice.InvoiceDueDate != null)
                            {
                                if (System.DateTime.Now.Date >= this.VendorInvoice.InvoiceDueDate)
                                {
                                    PostingStatusType = PostingStatusEnum.OverDue;
                                }
                            }
                            break;
                    }
                }
                // A generated entry with no lines or a zero total shows this text regardless of
                // its posting status.
                if (GenerationStatusType == GenerationStatusEnum.GeneratedSuccessfully)
                {
                    if (HasNoData || HasZeroAmount)
                        return "Cannot post zeros!";
                }
                switch (PostingStatusType)
                {
                    case PostingStatusEnum.Due:
                        return "Due";
                    case PostingStatusEnum.OverDue:
                        return "OverDue";
                    case PostingStatusEnum.PostedSuccessfully:
                        return "Posted";
                    case PostingStatusEnum.BeingPosted:
                        return "Posting now ...";
                    case PostingStatusEnum.BeingVoided:
                        return "Voiding now ...";
                    case PostingStatusEnum.BeingReGenerated:
                        return "ReGenerating now ...";
                    case PostingStatusEnum.VoidedSuccessfully:
                        return "Voided";
                    case PostingStatusEnum.RegeneratedSuccessfully:
                        // A regenerated entry that was never posted points to its replacement
                        // instead.
                        if (PostedOn != null)
                            return "Regenerated";
                        return "See Replacement entry";
                    case PostingStatusEnum.PostingError:
                        return "Error";
                    case PostingStatusEnum.VoidedByAxis:
                        return "Voided by Axis ...";
                }
                // Covers NotApplicable and any code outside the enum.
                return string.Empty;
            }
        }

        /// <summary>
        /// Zeroes the amount of the adjustment line but keeps the line itself; nothing happens when
        /// there is no such line.
        /// </summary>
        public void ResetAdjustmentSplitEntry()
        {
            AccountingSplitEntry adjsplentry = AdjustmentSplitEntry;
            if (adjsplentry != null)
            {
                adjsplentry.EntryAmount = 0.00M;
            }
        }

        /// <summary>
        /// Removes unsaved user-adjusted lines from the cache only, so AccountingSplitEntries still
        /// holds them and they reappear when the cache is rebuilt. ToList copies them first so the
        /// cache is not modified while it is being enumerated.
        /// </summary>
        public void RemoveUserAdjustmentSplitEntries()
        {
            List<AccountingSplitEntry> userasentries = AcSplitEntries.Where(acse => acse.IsUserAdjusted && acse.AccountingSplitEntryID == 0).ToList();
            if (userasentries == null || userasentries.Count() == 0)
            {
                return;
            }
            foreach (AccountingSplitEntry asentry in userasentries)
            {
                AcSplitEntries.Remove(asentry);
            }
        }

        #endregion

        #region "Calculations to Support Accounting Totals"

        /// <summary>
        /// Sums active cached lines whose owning entry has the same type, rounding each line to two
        /// places with the default banker's rounding, so 10.005 adds 10.00 and 10.015 adds 10.02.
        /// Lines with no owning entry are skipped.
        /// </summary>
        public decimal TotalEntryAmount
        {
            get
            {
                decimal EntryTotal = 0.00M;
                foreach (AccountingSplitEntry asEntry in AcSplitEntries)
                {
                    if (asEntry.Active)
                    {
                        if (asEntry.AccountingEntry != null && asEntry.AccountingEntry.EntryType == EntryType)
                        {
                            EntryTotal += Math.Round(asEntry.EntryAmount, 2);
                        }
                    }
                }
                return EntryTotal;
            }
        }

        /// <summary>
        /// Uses the same filter as the entry total, but amounts are added unrounded and null debits
        /// are skipped.
        /// </summary>
        public decimal TotalDebitAmount
        {
            get
            {
                decimal TotalDcAmt = 0.00M;
                foreach (AccountingSplitEntry asEntry in AcSplitEntries)
                {
                    if (asEntry.Active)
                    {
                        if (asEntry.AccountingEntry != null && asEntry.AccountingEntry.EntryType == EntryType)
                        {
                            if (asEntry.DebitAmount != null)
                            {
                                TotalDcAmt += (decimal)asEntry.DebitAmount;
                            }
                        }
                    }
                }
                return TotalDcAmt;
            }
        }

        /// <summary>
        /// Mirrors the debit total for credits; the two totals are not compared with each other
        /// here.
        /// </summary>
        public decimal TotalCreditAmount
        {
            get
            {
                decimal TotalCrAmt = 0.00M;
                foreach (AccountingSplitEntry asEntry in AcSplitEntries)
                {
                    if (asEntry.Active)
                    {
                        if (asEntry.AccountingEntry != null && asEntry.AccountingEntry.EntryType == EntryType)
                        {
                            if (asEntry.CreditAmount != null)
                            {
                                TotalCrAmt += (decimal)asEntry.CreditAmount;
                            }
                        }
                    }
                }
                return TotalCrAmt;
            }
        }
        #endregion

        /// <summary>
        /// Raises change events for every status-derived label and flag; both typed status setters
        /// call it.
        /// </summary>
        public void RefreshHistoryInfo()
        {
            OnPropertyChanged(new PropertyChangedEventArgs("GenerationHistory"));
            OnPropertyChanged(new PropertyChangedEventArgs("PostingHistory"));
            OnPropertyChanged(new PropertyChangedEventArgs("ErrorMessages"));
            OnPropertyChanged(new PropertyChangedEventArgs("IsPosted"));
            OnPropertyChanged(new PropertyChangedEventArgs("IsVoided"));
            OnPropertyChanged(new PropertyChangedEventArgs("IsGenerated"));
            OnPropertyChanged(new PropertyChangedEventArgs("HasError"));
            OnPropertyChanged(new PropertyChangedEventArgs("DisplayHeader"));
            OnPropertyChanged(new PropertyChangedEventArgs("QbPtEntryNumber"));
        }

        /// <summary>
        /// Asks each cached line to refresh itself; inactive lines, which are not in the cache, are
        /// not touched.
        /// </summary>
        public void RefreshAllSplitEntries()
        {
            foreach (AccountingSplitEntry ase in AcSplitEntries)
            {
                ase.RefreshSplitEntry();
            }
        }

        /// <summary>
        /// Reads the stored posting status without promotion, so it can still show Due until
        /// PostingHistory has been read.
        /// </summary>
        public bool IsDue
        {
            get { return PostingStatusType == PostingStatusEnum.Due; }
        }

        public bool IsOverDue
        {
            get { return PostingStatusType == PostingStatusEnum.OverDue; }
        }

        public bool IsPosted
        {
            get { return PostingStatusType == PostingStatusEnum.PostedSuccessfully; }
        }

        /// <summary>
        /// Reading this can promote Due to OverDue; a regenerated entry does not count as
        /// generated.
        /// </summary>
        public bool IsGenerated
        {
            get { return (GenerationStatusType == GenerationStatusEnum.GeneratedSuccessfully); }
        }

        /// <summary>
        /// True when either status records a successful void.
        /// </summary>
        public bool IsVoided
        {
            get { return ((PostingStatusType == PostingStatusEnum.VoidedSuccessfully) || (GenerationStatusType == GenerationStatusEnum.VoidedSuccessfully)); }
        }

        private bool _IsSelectedForProcessing;

        /// <summary>
        /// Notifies only on a real change, unlike the database-field setters.
        /// </summary>
        public bool IsSelectedForProcessing
        {
            get { return _IsSelectedForProcessing; }
            set
            {
                if (_IsSelectedForProcessing != value)
                {
                    _IsSelectedForProcessing = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsSelectedForProcessing"));
                }
            }
        }

        private bool _IsAdjustmentInProgress;

        public bool IsAdjustmentInProgress
        {
            get { return _IsAdjustmentInProgress; }
            set
            {
                if (_IsAdjustmentInProgress != value)
                {
                    _IsAdjustmentInProgress = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsAdjustmentInProgress"));
                }
            }
        }

        /// <summary>
        /// Cached view of the active split lines; the UI edits, the totals and the adjustment
        /// lookups all go through it.
        /// </summary>
        private ObservableCollection<AccountingSplitEntry> _AcSplitEntries;

        public ObservableCollection<AccountingSplitEntry> AcSplitEntries
        {
            get
            {
                // The cache is built once from the active lines and rebuilt only after it has been
                // cleared, so lines removed from it stay removed even when it becomes empty.
                if (_AcSplitEntries == null)
                {
                    _AcSplitEntries = new ObservableCollection<AccountingSplitEntry>(AccountingSplitEntries.Where(acse => acse.Active).ToList());
                }
                return _AcSplitEntries;
            }
            set
            {
                // The assigned value is ignored: any assignment only clears the cache, so the next
                // read rebuilds it from AccountingSplitEntries.
                _AcSplitEntries = null;
                OnPropertyChanged(new PropertyChangedEventArgs("AcSplitEntries"));
            }
        }

        public List<AccountingSplitEntry> AcSaleSplitEntries
        {
            get
            {
                byte byteSalesEntryType = (byte)EntryTypeEnum.SalesEntry;
                // Each cached line must have its AccountingEntry set, or this throws
                // NullReferenceException.
                return AcSplitEntries.Where(acse => (acse.Active && acse.AccountingEntry.EntryType == byteSalesEntryType)).ToList();
            }
        }

        /// <summary>
        /// Codes with no case, including 0 and the three HAC types, give an empty name.
        /// </summary>
        public string EntryTypeName
        {
            get
            {
                switch (EntryType)
                {
                    case 5:
                        return "Estimate Liability";
                    case 6:
                        return "Reversal Estimate Liability";
                    case 4:
                        return "COGS";
                    case 3:
                        return "Sales";
                    case 7:
                        return "Vendor Invoice (Bill)";
                    case 8:
                        return "Vendor Credit";
                    default:
                        return string.Empty;
                }
            }
        }

        public string DisplayHeader
        {
            get
            {
                string displayheader;
                // Estimated liability types need PurchaseOrder loaded and vendor types need
                // VendorInvoice loaded, or this throws NullReferenceException. All other types
                // fall back to the period text, for example "Sales Entry: on " followed by the
                // start date.
                switch (EntryType)
                {
                    case (byte)EntryTypeEnum.EstimatedLiabilityEntryForPOsReceived:
                    case (byte)EntryTypeEnum.EstimatedLiabilityReversalEntry:
                        displayheader = this.EntryTypeName + " Entry: PO# " + PurchaseOrder.PurchaseOrderNumber + " " + PurchaseOrder.PurchaseOrderDate.ToShortDateString();
                        break;
                    case (byte)EntryTypeEnum.VendorInvoiceEntry:
                        displayheader = "Vendor Invoice(Bill):Inv# " + VendorInvoice.InvoiceReferenceNumber;
                        break;
                    case (byte)EntryTypeEnum.VendorCreditEntry:
                        displayheader = "Vendor Credit:Inv# " + VendorInvoice.InvoiceReferenceNumber;
                        break;
                    default:
                        displayheader = this.EntryTypeName + " Entry: " + DisplayPeriod;
                        break;
                }
                return displayheader;
            }
        }

        public string QbPtEntryNumber
        {
            get
            {
                // Entries in Due or OverDue get no number; all others get a fixed prefix followed
                // by the entry ID.
                if (GenerationStatusType == GenerationStatusEnum.Due || GenerationStatusType == GenerationStatusEnum.OverDue)
                {
                    return string.Empty;
                }
                return "Axis-" + AccountingEntryID.ToString();
            }
        }

        public string DisplayPeriod
        {
            get
            {
                // Compares whole calendar days. A period from day D to day D, or to day D+1, reads
                // "on" the start date, while day 1 to day 7 (6 days) reads as a range.
                if (PostingPeriodTo.Date.Subtract(PostingPeriodFrom.Date).TotalDays <= 1D)
                {
                    return "on " + PostingPeriodFrom.ToShortDateString();
                }
                return "from " + PostingPeriodFrom.ToShortDateString() + " to " + PostingPeriodTo.ToShortDateString();
            }
        }

        public DateTime QbPtPostingDate
        {
            get
            {
                // Uses the same one-day threshold as DisplayPeriod: short periods post on their
                // start, longer ones on their end.
                if ((PostingPeriodTo.Date.Subtract(PostingPeriodFrom.Date).TotalDays) <= 1D)
                {
                    return PostingPeriodFrom;
                }
                return PostingPeriodTo;
            }
        }

        public Customer HACustomer
        {
            get
            {
                // Only the three HAC entry types resolve a customer, through the linked
                // Transaction; any other type, or a missing transaction, gives null.
                switch (EntryType)
                {
                    case (byte)EntryTypeEnum.HACCharge:
                    case (byte)EntryTypeEnum.HACPayment:
                    case (byte)EntryTypeEnum.HACCredit:
                        {
                            if (this.Transaction != null)
                                return this.Transaction.Customer;
                            else
                                return null;
                        }
                }
                return null;
            }
        }
    }
}
