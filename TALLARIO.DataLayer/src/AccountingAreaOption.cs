/*
 * Models one setup question within an accounting area: its wizard position and view, its header
 * and overview texts, the choices on offer and the id of the choice made. SelectedOptionChoiceID
 * is the stored state. A null means the question is still open, a negative value marks it as
 * skipped, and zero or more names a row in AccountingOptionChoices. SelectedAAOptionChoice
 * resolves that id to a choice object on every read; when assigned, it writes the id back and
 * raises change events for every text and flag that depends on it. Texts that use the area name
 * read the parent AccountingArea.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TALLARIO.DataLayer
{
    public class AccountingAreaOption:DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Entity-Level Constants
        /// <summary>
        /// AAOIdEnum casts AccountingAreaOptionID to this enum, so id 8 reads as
        /// SalesEntryMapToQbPtAc; an id with no member casts without error and gives no name.
        /// </summary>
        public enum AccountingAreaOptionIdEnum : int
        {
            NotSet = 0,
            SoftwareUsed = 1,
            SalesEntryIntegrateOrSkip = 2,
            SalesEntryAutoOrManual = 3,
            SalesEntryGrossOrNet = 4,
            SalesEntryForm = 5,
            SalesEntryPostingPeriod = 6,
            SalesEntrySingleOrAcCatwise = 7,
            SalesEntryMapToQbPtAc = 8,
            SalesEntryMoneyInQbPtAc = 9,
            SalesEntryLiabilityQbPtAc = 10,
            InventoryEntryIntegrateOrSkip = 11,
            InventoryEntryAutoOrManual = 12,
            InventoryEntryPostingPeriod = 13,
            InventoryEntrySingleOrAcCatwise = 14,
            InventoryEntryMapToQbPtAc = 15,
            COGSEntrySingleOrAcCatwise = 16,
            COGSEntryMapToQbPtAc = 17,
            PurchaseEntryIntegrateOrSkip = 18,
            PurchaseEntryAutoOrManual = 19,
            PurchaseEntryPostingPeriod = 20,
            PurchaseEntryGrossOrNet = 21,
            InventoryValuationMethod = 22,
            AcCategoryAutoOrManual = 24,
            AcCategoryEdit = 25,               
            AcCategoryMapToProducts = 27,
            IdentifyCompanyFile = 28,
            AcVendorMapping = 29,
            AcCustomerMapping = 30,
            SalesEntryChargeST = 31,
            SalesEntryOfferSO = 32,
            SalesEntryOfferWO = 33,
            SalesEntryOfferLayaway = 34,
            SalesEntryOfferGiftcard=35,
            SalesEntryOfferStoreAccount=36,
            IncomeAccountsAutoOrManual=37,
            InventoryAccountsAutoOrManual=38,
            COGSAccountsAutoOrManual=39,
            CustomersAutoOrManual=40,
            VendorsAutoOrManual=41,
            IncomeAdjustmentEntryMapToQbPtAc=44,
            COGSAdjustmentEntryMapToQbPtAc=45,
            SaleLiabilityAccountsAutoOrManual=46,
            PurchaseAdjustmentEntryMapToQbPtAc=47,
            EstimatedVendorLiabilityEntryMapToQbPtAc=48,
            UnappliedVendorDiscountMapToQbPtAc =49
        }

        /// <summary>
        /// No explicit values, so members number from 0 in order: ACSetupWizardSelectionStepView is
        /// 0 and ACSetupWizardAdjustmentAccountMappingView is 9. UIViewEnum stores these numbers,
        /// so reordering members changes which view a stored value names.
        /// </summary>
        public enum AcWizardViewEnum:int
        {
            ACSetupWizardSelectionStepView,
            ACSetupWizardCategoriesEditView,
            ACSetupWizardProductSelectionView,
            ACSetupWizardCategoryProductMappingView,
            ACSetupWizardSaleAccountMappingView,
            ACQbPtCompanyFileCheckWrapperView,
            ACSetupWizardVendorMappingView,
            ACSetupWizardAssetAndLiabilityAccountMappingView,
            ACSetupWizardCustomerMappingView,
            ACSetupWizardAdjustmentAccountMappingView
        }
        #endregion
        #region Primitive Properties

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached, since invoking an event with no
        /// subscribers would throw NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        private int _AccountingAreaOptionID;

        public int AccountingAreaOptionID
        {
            get { return _AccountingAreaOptionID; }
            set
            {
                _AccountingAreaOptionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingAreaOptionID"));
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

        private int _AccountingAreaID;

        public int AccountingAreaID
        {
            get { return _AccountingAreaID; }
            set
            {
                _AccountingAreaID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingAreaID"));
            }
        }

        /// <summary>
        /// Held as a byte, so the sort value ranges from 0 to 255.
        /// </summary>
        private byte _WizardStepSortSequence;
        public byte WizardStepSortSequence
        {
            get { return _WizardStepSortSequence; }
            set
            {
                _WizardStepSortSequence = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WizardStepSortSequence"));
            }
        }
        /// <summary>
        /// Byte holding an AcWizardViewEnum number; WizardUIViewName turns it into the matching
        /// member name.
        /// </summary>
        private byte _UIViewEnum;
        public byte UIViewEnum
        {
            get { return _UIViewEnum; }
            set
            {
                _UIViewEnum = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UIViewEnum"));
            }
        }
        private string _HeaderText = string.Empty;

        public string HeaderText
        {
            get { return _HeaderText; }
            set
            {
                _HeaderText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HeaderText"));
            }
        }

        private string _HeaderToolTipText = string.Empty;

        public string HeaderToolTipText
        {
            get { return _HeaderToolTipText; }
            set
            {
                _HeaderToolTipText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HeaderToolTipText"));
            }
        }

        private string _OptionOverviewText = string.Empty;

        public string OptionOverviewText
        {
            get { return _OptionOverviewText; }
            set
            {
                _OptionOverviewText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OptionOverviewText"));
            }
        }

        private Nullable<int> _SelectedOptionChoiceID;

        public Nullable<int> SelectedOptionChoiceID
        {
            get { return _SelectedOptionChoiceID; }
            set
            {
                _SelectedOptionChoiceID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SelectedOptionChoiceID"));
            }
        }

        private Nullable<byte> _PostSelectionProcessingEnum;

        public Nullable<byte> PostSelectionProcessingEnum
        {
            get { return _PostSelectionProcessingEnum; }
            set
            {
                _PostSelectionProcessingEnum = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PostSelectionProcessingEnum"));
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

        public System.DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        /// <summary>
        /// Starts as an empty string instead of null, so a new option reads "" here until a machine
        /// name is assigned.
        /// </summary>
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

        /// <summary>
        /// Parent area, read by ViewHeaderText and AAName; it reads null until assigned or loaded.
        /// </summary>
        private AccountingArea _AccountingArea;

        public virtual AccountingArea AccountingArea
        {
            get
            {
                return _AccountingArea;
            }
            set
            {
                _AccountingArea = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingArea"));
            }
        }

        private ICollection<AccountingOptionChoice> _AccountingOptionChoices;

        /// <summary>
        /// Choices offered for this option, created empty on first read; SelectedAAOptionChoice
        /// searches this set, so an id that is not in it resolves to null.
        /// </summary>
        public virtual ICollection<AccountingOptionChoice> AccountingOptionChoices
        {
            get
            {
                if (_AccountingOptionChoices == null)
                {
                    _AccountingOptionChoices = new HashSet<AccountingOptionChoice>();
                    
                }
                return _AccountingOptionChoices;
            }
            set
            {
                _AccountingOptionChoices = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingOptionChoices"));
            }
        }

        #endregion

        #region Calculated Props and non-persistent

        /// <summary>
        /// Returns the Identification Enumeration, as the enumerated type, of this record
        /// </summary>
        public AccountingAreaOptionIdEnum AAOIdEnum
        {
            get { return (AccountingAreaOptionIdEnum)this.AccountingAreaOptionID; }
        }

        /// <summary>
        /// Enum.GetName returns the member name for the id, e.g. 22 gives
        /// "InventoryValuationMethod", and returns null when no member matches.
        /// </summary>
        public string AccountingAreaOptionName
        {
            get { return System.Enum.GetName(typeof(AccountingAreaOptionIdEnum), this.AAOIdEnum); }
        }

        public string WizardUIViewName
        {
            get { return System.Enum.GetName(typeof(AcWizardViewEnum), this.UIViewEnum); }
        }


        /// <summary>
        /// Gets the setup header text of this option, prefixed with the name of its accounting area.
        /// The parent AccountingArea entity must be loaded for this to be available.
        /// </summary>
        public string ViewHeaderText
        {
            // Example: area "Sales" with header "Form" gives "Set up Sales:Form", and an empty
            // header gives just "Set up Sales".
            get
            {
                if (this.HeaderText == string.Empty)
                {
                    return "Set up " + this.AccountingArea.AccountingAreaName;
                }
                else
                {
                    return "Set up " + this.AccountingArea.AccountingAreaName + ":" + this.HeaderText;
                }
            }
        }

        /// <summary>
        /// Picks a status line from the stored id. A null id gives the header plus " :To be
        /// done...", and a negative id gives the header plus " :Not applicable...". A chosen row
        /// with blank or whitespace-only ChoiceText gives the header plus " :Done", and any other
        /// chosen row gives its own ChoiceText. For an id of zero or more, the matching choice must
        /// be in AccountingOptionChoices, because its ChoiceText is read without a null check.
        /// </summary>
        public string SelectedAAOptionChoiceText
        {
            get
            {
                if (!this.SelectedOptionChoiceID.HasValue)
                {
                    return HeaderText + " :To be done...";
                }
                else if ((int)this.SelectedOptionChoiceID < 0)
                {
                    return HeaderText + " :Not applicable...";
                }else if(string.IsNullOrEmpty(SelectedAAOptionChoice.ChoiceText)||string.IsNullOrWhiteSpace(SelectedAAOptionChoice.ChoiceText))
                {
                    return HeaderText + " :Done";
                }
                return SelectedAAOptionChoice.ChoiceText;

            }
        }

        /// <summary>
        /// Returns a single space instead of null or empty when no choice resolves, which covers
        /// both an open and a skipped option; OptionCompletionText and NextOptionIntroText follow
        /// the same rule.
        /// </summary>
        public string SelectedAAOptionChoiceToolTipText
        {
            get
            {
                if (SelectedAAOptionChoice == null)
                {
                    return " ";
                }
                else
                {
                    return SelectedAAOptionChoice.ChoiceToolTipText;
                }
            }
        }

        public string OptionCompletionText
        {
            get
            {
                if (SelectedAAOptionChoice == null)
                {
                    return " ";
                }
                else
                {
                    return SelectedAAOptionChoice.OptionCompletionText;
                }
            }
        }

        public string NextOptionIntroText
        {
            get
            {
                if (SelectedAAOptionChoice == null)
                {
                    return " ";
                }
                else
                {
                    return SelectedAAOptionChoice.NextOptionIntroText;
                }
            }
        }
        /// <summary>
        /// True only for a non-null id other than -1, e.g. 5 gives true, while null or -1 gives
        /// false.
        /// </summary>
        public bool IsSet
        {
            get
            {
                if (this.SelectedOptionChoiceID != null)
                {
                    if (this.SelectedOptionChoiceID != -1 )
                    {
                            return true;    
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        
        /// <summary>
        /// Combines the two flags: an option with a real choice is allowed, while an open or
        /// skipped one is not. With an id of -2, IsSet is true but ToBeSkipped is also true, so the
        /// result is false.
        /// </summary>
        public bool IsSelectionAllowed
        {
            get
            {
                return this.IsSet && !this.ToBeSkipped;
            }
        }

        /// <summary>
        /// Re-syncs the cached choice from the stored id: a negative id clears it, and zero or more
        /// looks it up in AccountingOptionChoices. A null id leaves the cached choice untouched.
        /// </summary>
        private void SetSelectedChoiceOnLoad()
        {
            if (this.SelectedOptionChoiceID.HasValue)
            {
                if ((int)this.SelectedOptionChoiceID < 0)
                {
                    _selectedAAOptionChoice = null;
                }
                else
                {
                    // FirstOrDefault keeps the first match if ids repeat and gives null when none
                    // matches; the search runs on every read of SelectedAAOptionChoice, so its
                    // cost grows with the number of choices.
                    _selectedAAOptionChoice = AccountingOptionChoices.Where(aao => aao.AccountingOptionChoiceID == this.SelectedOptionChoiceID).FirstOrDefault();
                }
            }
        }

        private AccountingOptionChoice _selectedAAOptionChoice;

        public AccountingOptionChoice SelectedAAOptionChoice
        {
            get
            {
                SetSelectedChoiceOnLoad();
                return _selectedAAOptionChoice;

            }
            // Only a different choice updates state. A non-null choice copies its
            // AccountingOptionChoiceID into SelectedOptionChoiceID. Assigning null clears a
            // positive id but leaves a negative skip marker, or zero, in place.
            set
            {
                if (_selectedAAOptionChoice != value)
                {
                    _selectedAAOptionChoice = value;
                    if (_selectedAAOptionChoice != null)
                    {
                        this.SelectedOptionChoiceID = _selectedAAOptionChoice.AccountingOptionChoiceID;
                    }
                    else if (SelectedOptionChoiceID != null && ((int)SelectedOptionChoiceID) > 0)
                    {
                        SelectedOptionChoiceID = null;
                    }
                }

                // These notifications fire on every assignment, even an unchanged one, because
                // each listed property is computed from the selection and raises nothing on its
                // own.
                OnPropertyChanged(new PropertyChangedEventArgs("SelectedAAOptionChoice"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsSet"));
                OnPropertyChanged(new PropertyChangedEventArgs("IsSelectionAllowed"));
                OnPropertyChanged(new PropertyChangedEventArgs("SelectedAAOptionChoiceText"));
                OnPropertyChanged(new PropertyChangedEventArgs("SelectedAAOptionChoiceToolTipText"));
                OnPropertyChanged(new PropertyChangedEventArgs("OptionCompletionText"));
                OnPropertyChanged(new PropertyChangedEventArgs("NextOptionIntroText"));
            }
        }

        /// <summary>
        /// Reads the parent area's name directly, so AccountingArea must be loaded or this throws
        /// NullReferenceException.
        /// </summary>
        public string AAName
        {
            get
            {
                return this.AccountingArea.AccountingAreaName;
            }
        }

        /// <summary>
        /// Any negative id counts as skipped, e.g. -1 or -2 gives true, while null and zero or more
        /// give false.
        /// </summary>
        public bool ToBeSkipped
        {
            get {
                if(this.SelectedOptionChoiceID.HasValue)
                {
                    return (int)this.SelectedOptionChoiceID < 0;
                } else
                {
                    return false;
                }
            }
        }
        #endregion
    }
}
