/*
 * Represents one debit or credit line of an accounting entry and collects the validation messages
 * raised against it. AddError turns an ErrorCode into text through GetErrorString and stores it in
 * Errors. HasError, HasWarning and ErrorMessages summarise that list by severity, and
 * RefreshSplitEntry raises change notifications for those summaries so bound views re-read them.
 * EntryAmount and IsCreditEntry are the stored pair, while DebitAmount and CreditAmount present
 * them as two entry columns, guarded by the parent AccountingEntry's entry type. The parent entry
 * also decides whether a user-added adjustment line may be deleted and whether the line counts as
 * voided.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.ComponentModel;
    using System.Collections.ObjectModel;
    using System.Text;
    using System.Linq;
    using TALLARIO.DataLayer.Interfaces;
    
    public class AccountingSplitEntry : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Base for message numbers; it is set to 0 when the Errors list is first created and is
        /// not changed elsewhere in this class, so numbers come out as 100 or 200.
        /// </summary>
        private int msgCounter;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same null-guarded raise pattern used by every setter and by RefreshSplitEntry.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Values 0 through 13 are explicit and the rest continue by one, so UserAdjusted is 14,
        /// ZeroEntryAmount 15, OutOfBalanceEntry 16 and Saved 17.
        /// </summary>
        public enum ErrorCode : int
        {
            Okay = 0,
            NotUsed = 1,
            BalanceAdjustment = 2,

            AccountInactive = 3,
            AccountDoesNotExist = 4,
            AccountNotSelected = 5,
            AccountMappingMissing = 6,
            VendorInactive = 7,
            VendorDoesNotExist = 8,
            VendorMappingMissing = 9,
            CustomerInactive = 10,
            CustomerDoesNotExist = 11,
            CustomerMappingMissing = 12,
            AcCatMissing = 13,

            UserAdjusted,

            ZeroEntryAmount,
            OutOfBalanceEntry,

            Saved
        }

        /// <summary>
        /// Null until the first AddError call creates it, which is why every reader below checks
        /// for null first.
        /// </summary>
        public ObservableCollection<AccountingEntry.ErrorMessage> Errors { get; set; }

        /// <summary>
        /// Severity 0 is information, 1 warning and 2 error; any other severity adds nothing. The
        /// stored number is msgCounter plus 100 for severities 0 and 1, and plus 200 for severity
        /// 2, so the first error added after the list is created is numbered 200. Adding a message
        /// does not notify HasError or ErrorMessages, so call RefreshSplitEntry afterwards.
        /// </summary>
        public void AddError(byte severity, ErrorCode ec)
        {
            // Creating the list here also resets msgCounter, so numbering restarts whenever a new
            // list is made.
            if (this.Errors == null)
            {
                this.Errors = new ObservableCollection<AccountingEntry.ErrorMessage>();
                this.msgCounter = 0;
            }
            switch (severity)
            {
                case 0:
                    //Information
                    this.Errors.Add(new AccountingEntry.ErrorMessage(severity, this.msgCounter + 100, GetErrorString(ec)));
                    break;
                case 1:
                    //Warning
                    this.Errors.Add(new AccountingEntry.ErrorMessage(severity, this.msgCounter + 100, GetErrorString(ec)));
                    break;
                case 2:
                    //Error
                    this.Errors.Add(new AccountingEntry.ErrorMessage(severity, this.msgCounter + 200, GetErrorString(ec)));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Raises notifications for ErrorMessages and HasError only when at least one message
        /// exists. With a null or empty list nothing is raised, so a cleared list is not
        /// re-announced through this method.
        /// </summary>
        public void RefreshSplitEntry()
        {
            if (this.Errors != null)
            {
                if (this.Errors.Count() > 0)
                {
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErrorMessages"));
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("HasError"));
                    // CanDeleteAdjustmentSplitEntry is always false for system-generated lines, so
                    // it is re-announced only for user lines.
                    if (!IsSystemGenerated)
                        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CanDeleteAdjustmentSplitEntry"));

                }
            }
        }

        /// <summary>
        /// True when any message has severity 2; warnings and information alone leave it false.
        /// </summary>
        public bool HasError
        {
            get
            {
                if (this.Errors != null)
                {
                    if (this.Errors.Where(e => e.SeverityCode == 2).Any())
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Counts only severity 1, so a line can have errors without warnings and the reverse.
        /// </summary>
        public bool HasWarning
        {
            get
            {
                if (this.Errors != null)
                {
                    if (this.Errors.Where(e => e.SeverityCode == 1).Any())
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Concatenates messages in insertion order with no separator: "Out of balance." followed
        /// by "Saved." yields "Out of balance.Saved.". A null or empty list gives an empty string.
        /// </summary>
        public string ErrorMessages
        {
            get
            {
                if (this.Errors == null || this.Errors.Count() == 0)
                    return string.Empty;
                else
                {
                    StringBuilder msg = new StringBuilder();
                    foreach (var e in this.Errors)
                    { msg.Append(e.Message); }
                    return msg.ToString();
                }
            }
        }

        /// <summary>
        /// Maps each code to its user-facing text. Okay, NotUsed and any unlisted value give an
        /// empty string, so AddError with them stores a message with blank text.
        /// </summary>
        private string GetErrorString(ErrorCode ec)
        {
            switch (ec)
            {
                case ErrorCode.Okay:
                    return string.Empty;
                case ErrorCode.BalanceAdjustment:
                    return "Axis adjustment to balance this entry.";
                case ErrorCode.AccountInactive:
                    return "This account is Inactive in your QB or PT. Make it Active, or use Accounting Set up to change the account.";
                case ErrorCode.AccountDoesNotExist:
                    return "This account does not exist in your QB or PT. Add it to QB/PT, or use Accounting Set up to change the account.";
                case ErrorCode.AccountNotSelected:
                    return "No acount selected for this detail entry.";
                case ErrorCode.AccountMappingMissing:
                    return "No mapping found for this acount. Use Accounting Set up to map to an acount in QB/PT.";
                case ErrorCode.VendorInactive:
                    return "This vendor is Inactive in your QB or PT. Make it Active, or use Accounting Set up to change the vendor.";
                case ErrorCode.VendorDoesNotExist:
                    return "This vendor does not exist in your QB or PT. Add it to QB/PT, or use Accounting Set up to change the vendor.";
                case ErrorCode.VendorMappingMissing:
                    return "No mapping found for this vendor. Use Accounting Set up to map to a vendor in QB/PT.";
                case ErrorCode.CustomerInactive:
                    return "This customer is Inactive in your QB or PT. Make it Active, or use Accounting Set up to change the customer.";
                case ErrorCode.CustomerDoesNotExist:
                    return "This customer does not exist in your QB or PT. Add it to QB/PT, or use Accounting Set up to change the customer.";
                case ErrorCode.CustomerMappingMissing:
                    return "No mapping found for this customer. Use Accounting Set up to map to a customer in QB/PT.";
                case ErrorCode.AcCatMissing:
                    return "Missing Accounting Category.";
                case ErrorCode.UserAdjusted:
                    return "User Adjusted.";
                case ErrorCode.ZeroEntryAmount:
                    return "Amount must be greater than 0.";
                case ErrorCode.OutOfBalanceEntry:
                    return "Out of balance.";
                case ErrorCode.Saved:
                    return "Saved.";
                default:
                    return string.Empty;
            }
        }

        #region Primitive Properties
    
        private int _AccountingSplitEntryID;
        public int AccountingSplitEntryID
        {
            get { return _AccountingSplitEntryID; }
            set
            {
                _AccountingSplitEntryID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingSplitEntryID"));
            }
        }
    
        private int _CompanyID;
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
    
        private int _StoreID;
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
    
        private int _AccountingEntryID;
        public int AccountingEntryID
        {
            get { return _AccountingEntryID; }
            set
            {
                _AccountingEntryID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingEntryID"));
            }
        }
    
        private int _AcQbPtAccountID;
        public int AcQbPtAccountID
        {
            get { return _AcQbPtAccountID; }
            set
            {
                _AcQbPtAccountID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AcQbPtAccountID"));
            }
        }
    
        private bool _IsCreditEntry;
        public bool IsCreditEntry
        {
            get { return _IsCreditEntry; }
            set
            { 
                _IsCreditEntry = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsCreditEntry"));
            }
        }
    
        /// <summary>
        /// Stored amount of the line; which side it falls on is carried separately by
        /// IsCreditEntry.
        /// </summary>
        private decimal _EntryAmount;
        public decimal EntryAmount
        {
            get { return _EntryAmount; }
            set
            {
                _EntryAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EntryAmount"));
            }
        }

        //These three properties are used by the UI entry control, not stored in the data table
        public decimal? DebitOrCreditAmount
        {
            // Parsed as IsCreditEntry ? CreditAmount : (DebitAmount ?? EntryAmount), since ??
            // binds tighter than ?:. For a debit line DebitAmount already returns EntryAmount, so
            // the result is EntryAmount either way.
            get { return this.IsCreditEntry == true ? CreditAmount : DebitAmount ?? this.EntryAmount; }
        }

        public decimal? DebitAmount
        { 
            // Null on a credit line, so a two-column grid shows the amount only in the column that
            // matches IsCreditEntry.
            get { return this.IsCreditEntry == true ? null : this.EntryAmount as decimal?; } 
            set
            {
                // Accepts a value only when it is positive, or when the entry is CreditAmountAdj,
                // in which case any non-null value is taken, including zero or a negative. Any
                // other assignment is silently dropped. AccountingEntry must be set before a
                // non-null value is assigned, because its EntryType is read. Example: entering 50
                // on a credit line stores EntryAmount 50 and moves the line to debit, while
                // entering -5 on an ordinary entry changes nothing.
                if (value != null &&
                    (this.AccountingEntry.EntryType == (int)AccountingEntry.EntryTypeEnum.CreditAmountAdj ||
                    value > 0M))
                {
                    EntryAmount = value.Value;
                    IsCreditEntry = false;
                    // Both columns are announced because moving the amount to the debit side
                    // empties the credit column.
                    OnPropertyChanged(new PropertyChangedEventArgs("CreditAmount"));
                    OnPropertyChanged(new PropertyChangedEventArgs("DebitAmount"));
                }
            }
        }

        public decimal? CreditAmount
        {
            get { return this.IsCreditEntry == true ? EntryAmount as decimal? : null ; }
            set
            {
                // Mirror of the DebitAmount setter. On a DebitAmountAdj entry any non-null value
                // is accepted, otherwise only positive ones, and accepting a value moves the line
                // to the credit side.
                if (value != null &&
                    (this.AccountingEntry.EntryType == (int)AccountingEntry.EntryTypeEnum.DebitAmountAdj ||
                    value > 0M))
                {
                    EntryAmount = value.Value;
                    IsCreditEntry = true;
                    OnPropertyChanged(new PropertyChangedEventArgs("CreditAmount"));
                    OnPropertyChanged(new PropertyChangedEventArgs("DebitAmount"));
                }

            }
        }

        /// <summary>
        /// Inverse view of IsSystemGenerated. Setting it writes IsSystemGenerated, so both the
        /// IsSystemGenerated and IsUserAdjusted notifications are raised.
        /// </summary>
        public bool IsUserAdjusted
        {
            get { return !IsSystemGenerated; }
            set
            {
                IsSystemGenerated = !value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsUserAdjusted"));
            }
        }

        private bool _IsSystemGenerated;
        public bool IsSystemGenerated
        {
            get { return _IsSystemGenerated; }
            set
            {
                _IsSystemGenerated = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsSystemGenerated"));
            }
        }
    
        private string _QbPtMemo = string.Empty;
        public string QbPtMemo
        {
            get { return _QbPtMemo; }
            set
            {
                _QbPtMemo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QbPtMemo"));
            }
        }

        /// <summary>
        /// Reads the name through AcQbPtAccount, which must be loaded or the getter throws. The
        /// empty setter means assignments have no effect, and no notification is raised when
        /// AcQbPtAccount changes.
        /// </summary>
        public string QbPtAccountNumberName
        {
            get
            {
                return this.AcQbPtAccount.QbPtAccountName;
            }
            set
            {}
        }

        private string _QbPtEntityName = string.Empty;
        public string QbPtEntityName
        {
            get { return _QbPtEntityName; }
            set
            {
                _QbPtEntityName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QbPtEntityName"));
            }
        }
    
        private int _UpdateUserID;
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
    
        private DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
    
        private string _UpdateMachineName = string.Empty;
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        private bool _Active;
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        private string _QbPtEntityReference = string.Empty;
        public string QbPtEntityReference
        {
            get { return _QbPtEntityReference; }
            set
            {
                _QbPtEntityReference = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QbPtEntityReference"));
            }
        }

        private string _QbPtItemName = string.Empty;
        public string QbPtItemName
        {
            get { return _QbPtItemName; }
            set
            {
                _QbPtItemName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QbPtItemName"));
            }
        }

        /// <summary>
        /// Returns the part after the colon in QbPtEntityName only when the name splits into
        /// exactly two parts: "Name:42" gives "42", while "Name" or "A:B:C" give an empty string.
        /// </summary>
        public string QbPtEntityID
        {
            get
            {
                if (string.IsNullOrEmpty(this._QbPtEntityName))
                {
                    return string.Empty;
                }
                else
                {
                    string[] strTemp = this.QbPtEntityName.Split(':');

                    if (strTemp.Length == 2)
                    {
                        return strTemp[1];
                    }
                    else
                    {
                        return string.Empty;
                    }

                }
            }
        }

        /// <summary>
        /// Returns the part before the first colon: "Name:42" gives "Name", and a name with no
        /// colon comes back whole. The setter writes the full QbPtEntityName, so a value containing
        /// a colon reads back only up to it, and QbPtEntityID picks up the rest.
        /// </summary>
        public string QbPtEntityNameDisplay
        {
            get
            {
                if (string.IsNullOrEmpty(this._QbPtEntityName))
                {
                    return string.Empty;
                }
                else
                {
                    string[] strTemp = this.QbPtEntityName.Split(':');

                    return strTemp[0];

                }

            }

            set
            {
                this.QbPtEntityName = value;
            }
        }

        public string PmntType { get; set; }
        public string AcseOrigin { get; set; }

        /// <summary>
        /// A user-added line may be deleted only while the parent entry has an adjustment in
        /// progress and its posting status is ReadyToPost or ErrorsInSplitEntries. System-generated
        /// lines, lines without a parent and a null status all give false.
        /// </summary>
        public bool CanDeleteAdjustmentSplitEntry 
        { 
            get
            { 
                if (this.IsSystemGenerated || 
                    this.AccountingEntry == null || !this.AccountingEntry.IsAdjustmentInProgress)
                    return false;

                byte? pstatus = this.AccountingEntry.PostingStatus;
                return pstatus == (byte)AccountingEntry.PostingStatusEnum.ReadyToPost ||
                       pstatus == (byte)AccountingEntry.PostingStatusEnum.ErrorsInSplitEntries;
            }
        }
        /// <summary>
        /// Does not consult IsAdjustmentInProgress, so it is not always the negation of
        /// CanDeleteAdjustmentSplitEntry: with no adjustment in progress and status ReadyToPost,
        /// both are false. For user lines it reads AccountingEntry.PostingStatus directly, so the
        /// parent must be set.
        /// </summary>
        public bool CanNotDeleteAdjustmentSplitEntry
        {
            get
            {
                if (this.IsSystemGenerated ||
                    this.AccountingEntry.PostingStatus == null)
                    return true;

                byte pstatus = (byte)this.AccountingEntry.PostingStatus;
                return !(pstatus == (byte)AccountingEntry.PostingStatusEnum.ReadyToPost ||
                         pstatus == (byte)AccountingEntry.PostingStatusEnum.ErrorsInSplitEntries);
            }
        }


        /// <summary>
        /// The setter raises no PropertyChanged, so bindings do not see changes to this flag.
        /// </summary>
        private bool _IsToBeDeleted;
        public bool IsToBeDeleted
        {
            get { return _IsToBeDeleted; }
            set
            {
                _IsToBeDeleted = value;
            }
        }

        /// <summary>
        /// Counts the line as voided when the parent's generation status is VoidedSuccessfully or
        /// RegeneratedSuccessfully; a line with no parent is never voided.
        /// </summary>
        public bool IsVoided
        {
            get
            {
                if (this.AccountingEntry == null) return false;
                return this.AccountingEntry.GenerationStatusType == TALLARIO.DataLayer.AccountingEntry.GenerationStatusEnum.VoidedSuccessfully ||
                       this.AccountingEntry.GenerationStatusType == TALLARIO.DataLayer.AccountingEntry.GenerationStatusEnum.RegeneratedSuccessfully;
            }
        }

        public bool IsDirty { get; set; }

        /// <summary>
        /// Plain auto-property with no notification; it feeds UnappliedPaymentAmount.
        /// </summary>
        public decimal PaymentAmountAppliedToHACInvoice { get; set; }

        /// <summary>
        /// Computed on each read with no notification. An EntryAmount of 100 with 60 applied leaves
        /// 40, and applying more than the entry amount gives a negative result.
        /// </summary>
        public decimal UnappliedPaymentAmount 
        {
            get { return EntryAmount - PaymentAmountAppliedToHACInvoice; } 
        }
        #endregion

        #region Navigation Properties
	
        /// <summary>
        /// Parent entry, read through this reference by DebitAmount, CreditAmount, the deletion
        /// checks and IsVoided.
        /// </summary>
        private AccountingEntry _AccountingEntry;
        public virtual AccountingEntry AccountingEntry
        {
            get { return _AccountingEntry; }
            set
            {
                _AccountingEntry = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingEntry"));
            }
        }

        /// <summary>
        /// Account whose QbPtAccountName QbPtAccountNumberName shows; it is kept separate from the
        /// AcQbPtAccountID key.
        /// </summary>
        private AcQbPtAccount _AcQbPtAccount;
        public virtual AcQbPtAccount AcQbPtAccount
        {
            get { return _AcQbPtAccount; }
            set
            {
                _AcQbPtAccount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AcQbPtAccount"));
            }
        }


        #endregion
    }
}
