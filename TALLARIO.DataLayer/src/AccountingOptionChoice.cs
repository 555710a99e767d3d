/*
 * Holds one selectable answer in the accounting setup wizard as a bindable record. It carries the
 * company and store it belongs to, the option it answers, its display and tooltip text, and the
 * byte value recorded when it is picked. It also carries the text shown when the option is
 * completed and before the next one, plus audit fields. Every setter stores its value and then
 * raises PropertyChanged with the property's name, so bound views refresh. The
 * AccountingAreaOption navigation property links the choice to its parent option, alongside the
 * AccountingAreaOptionID key.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.ComponentModel;
    using TALLARIO.DataLayer.Interfaces;
    
    public class AccountingOptionChoice : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// Raised by every property setter after the backing field has been written, so handlers
        /// always read the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Single raise point for all setters; when no handler is attached, the null check turns
        /// the call into a no-op instead of throwing.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region Primitive Properties
    
        private int _AccountingOptionChoiceID;
        /// <summary>
        /// No setter in this class compares the old and new values, so assigning the same value
        /// again still raises PropertyChanged.
        /// </summary>
        public int AccountingOptionChoiceID
        {
            get { return _AccountingOptionChoiceID; }
            set
            {
                _AccountingOptionChoiceID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AccountingOptionChoiceID"));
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
        /// Foreign key of the parent option. It sits next to the AccountingAreaOption navigation
        /// property, and setting one does not update the other within this class.
        /// </summary>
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
    
        /// <summary>
        /// A byte, so sort positions are limited to 0 through 255.
        /// </summary>
        private byte _WizardChoiceSortSequence;
        public byte WizardChoiceSortSequence
        {
            get { return _WizardChoiceSortSequence; }
            set
            {
                _WizardChoiceSortSequence = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WizardChoiceSortSequence"));
            }
        }
    
        /// <summary>
        /// String fields start as empty strings, so a freshly built choice binds as blank text
        /// rather than null; the setters still accept null.
        /// </summary>
        private string _ChoiceText = string.Empty;
        public string ChoiceText
        {
            get { return _ChoiceText; }
            set
            {
                _ChoiceText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChoiceText"));
            }
        }
    
        private string _ChoiceToolTipText = string.Empty;
        public string ChoiceToolTipText
        {
            get { return _ChoiceToolTipText; }
            set
            {
                _ChoiceToolTipText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChoiceToolTipText"));
            }
        }
    
        /// <summary>
        /// The byte value this choice stands for when selected, range 0 to 255.
        /// </summary>
        private byte _ChoiceValue;
        public byte ChoiceValue
        {
            get { return _ChoiceValue; }
            set
            {
                _ChoiceValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ChoiceValue"));
            }
        }
    
        /// <summary>
        /// Paired with NextOptionIntroText to hold the closing text of this option and the opening
        /// text of the one that follows.
        /// </summary>
        private string _OptionCompletionText = string.Empty;
        public string OptionCompletionText
        {
            get { return _OptionCompletionText; }
            set
            {
                _OptionCompletionText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OptionCompletionText"));
            }
        }
    
        private string _NextOptionIntroText = string.Empty;
        public string NextOptionIntroText
        {
            get { return _NextOptionIntroText; }
            set
            {
                _NextOptionIntroText = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NextOptionIntroText"));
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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Being virtual lets Entity Framework proxies override this property for lazy loading when
        /// proxy creation is enabled.
        /// </summary>
        private AccountingAreaOption _AccountingAreaOption;
	    public virtual AccountingAreaOption AccountingAreaOption
	    {
	        get { return _AccountingAreaOption; }
	        set
	        {
                _AccountingAreaOption = value;
	            OnPropertyChanged(new PropertyChangedEventArgs("AccountingAreaOption"));
	        }
	    }
	

        #endregion

    }
}
