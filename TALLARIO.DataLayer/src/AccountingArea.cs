/*
 * Describes one area of accounting-integration setup for a company and store, such as sales,
 * inventory or payroll. It holds the area's wizard order, its display texts and the ids of the
 * last entries added, generated and posted. The area owns a set of AccountingAreaOption rows, and
 * AccountingAreaSetupStatus reads those options on every call to report whether setup has not
 * started, is under way or is finished. AAIdEnum casts the stored key to AccountingAreaIdEnum so
 * callers can branch on named areas. Persisted properties raise PropertyChanged on every
 * assignment, while the selected index and tab properties hold UI selection state and raise
 * nothing.
 */
using TALLARIO.DataLayer.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class AccountingArea:DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Entity-Level Constants
        /// <summary>
        /// AAIdEnum casts AccountingAreaID to this enum, so key 3 reads as SalesAccounting; a key
        /// with no member casts without error and matches no name, and NotSet is what an unassigned
        /// key of 0 reads as.
        /// </summary>
        public enum AccountingAreaIdEnum:byte
        {
            NotSet = 0,
            Environment = 1, 
            AccountingCategories = 2,
            SalesAccounting = 3,
            InventoryAccounting = 4,
            PurchaseAccounting = 5,
            Payroll = 6,
            COGSAccounting = 7
        }
        /// <summary>
        /// Result type of AccountingAreaSetupStatus, which recomputes the value from the options on
        /// every read.
        /// </summary>
        public enum AASetupStatus:byte
        {
            NotStartedYet=0,
            InProgress = 1,
            Completed=2
        }
        #endregion

        #region Primitive Properties

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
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


        private string _AccountingAreaName = string.Empty;

        public string AccountingAreaName
        {
            get { return _AccountingAreaName; }
            set
            {
                _AccountingAreaName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingAreaName"));
            }
        }

        private string _TitleText = string.Empty;

        public string TitleText
        {
            get { return _TitleText; }
            set
            {
                _TitleText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TitleText"));
            }
        }

        private string _OverviewText = string.Empty;

        public string OverviewText
        {
            get { return _OverviewText; }
            set
            {
                _OverviewText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OverviewText"));
            }
        }


        /// <summary>
        /// Each of these three entry ids is nullable and reads null until one is assigned.
        /// </summary>
        private Nullable<int> _LastAddedEntryID;

        public Nullable<int> LastAddedEntryID
        {
            get { return _LastAddedEntryID; }
            set
            {
                _LastAddedEntryID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastAddedEntryID"));
            }
        }

        private Nullable<int> _LastGeneratedEntryID;

        public Nullable<int> LastGeneratedEntryID
        {
            get { return _LastGeneratedEntryID; }
            set
            {
                _LastGeneratedEntryID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastGeneratedEntryID"));
            }
        }

        private Nullable<int> _LastPostedEntryID;

        public Nullable<int> LastPostedEntryID
        {
            get { return _LastPostedEntryID; }
            set
            {
                _LastPostedEntryID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastPostedEntryID"));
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
        /// Options belonging to this area, created empty on first read so that
        /// AccountingAreaSetupStatus can iterate a new area without a null check.
        /// </summary>
        private ICollection<AccountingAreaOption> _AccountingAreaOptions;

        public virtual ICollection<AccountingAreaOption> AccountingAreaOptions
        {
            get
            {
                if (_AccountingAreaOptions == null)
                {
                    _AccountingAreaOptions = new HashSet<AccountingAreaOption>();
                }
                return _AccountingAreaOptions;
            }
            set
            {
                _AccountingAreaOptions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingAreaOptions"));
            }
        }

        private ICollection<AccountingEntry> _AccountingEntries;

        public virtual ICollection<AccountingEntry> AccountingEntries
        {
            get
            {
                if (_AccountingEntries == null)
                {
                    _AccountingEntries = new HashSet<AccountingEntry>();
                }
                return _AccountingEntries;
            }
            set
            {
                _AccountingEntries = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingEntries"));
            }
        }

        #endregion
        #region Calculated Props and non-persistent

        /// <summary>
        /// Returns the enumeration-type value of this entity row's identity field, AccountingAreaID
        /// </summary>
        public AccountingAreaIdEnum AAIdEnum
        { get { return (AccountingAreaIdEnum)AccountingAreaID; } }

        /// <summary>
        /// Overwritten by every read of AccountingAreaSetupStatus and read nowhere else, so it
        /// holds only the last computed status.
        /// </summary>
        private AASetupStatus _setupStatus;
        private int _selectedAAindex;
        /// <summary>
        /// UI selection state whose setter raises no PropertyChanged, so bindings are not told when
        /// it changes; the same holds for SelectedAATab.
        /// </summary>
        public int SelectedAAIndex
        {
            get
            {
                return _selectedAAindex;
            }
            set
            {
                _selectedAAindex = value;
            }
        }
        private object _SelectedAATab;
        public object SelectedAATab
        {
            get
            {
                return _SelectedAATab;
            }
            set
            {
                _SelectedAATab = value;
            }
        }

        /// <summary>
        /// Counts all options and those with a SelectedOptionChoiceID value, then compares the
        /// counts. With 4 options, 2 chosen gives InProgress, 4 chosen gives Completed and 0 chosen
        /// gives NotStartedYet. A negative choice id still has a value, so an option marked to skip
        /// counts toward completion. An area with no options yields Completed, because both counts
        /// are 0 and the equality test runs first.
        /// </summary>
        public AASetupStatus AccountingAreaSetupStatus
        {
            get
            {
                byte SelectedOptionCount = 0;
                byte UndefinedOptionCount = 0;
                foreach (AccountingAreaOption item in this.AccountingAreaOptions)
                {
                    // Counts every option, chosen or not; both counters are bytes, holding up to
                    // 255.
                    UndefinedOptionCount++;
                    if (item.SelectedOptionChoiceID.HasValue)
                    {
                        SelectedOptionCount++;
                    }
                }

                if (SelectedOptionCount == UndefinedOptionCount)
                {
                    _setupStatus = AASetupStatus.Completed;
                }
                else if(SelectedOptionCount==0)
                {
                    _setupStatus = AASetupStatus.NotStartedYet;
                }
                else
                {
                    _setupStatus = AASetupStatus.InProgress;
                }
                
                return _setupStatus;
            }
        }

        #endregion
    }
}
