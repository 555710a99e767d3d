/*
 * Acts as a bindable grid row for an adjustment, using Prism's BindableBase for change
 * notification and attributes to pick which properties become columns. JournalEntryPostStatus is
 * the single driver of state: setting it recomputes IsPosted and IsLocked and announces the
 * derived CanSelectEntity, IsEnabled and PostLabel, which have no setters of their own. The
 * selection checkbox is enabled through CanSelectEntity, so only entries that are neither posted
 * nor locked can be checked.
 */
using static AxisExceptionTypes.Accounting.MissingMappingException;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using AxisBusinessService.Accounting.Interfaces;
using AxisConstantLibrary.Accounting;
using AxisCommonModel.Attributes;
using AxisCommonModel.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace AxisBusinessService.Accounting.Model
{
    public class AdjustmentEntry : BindableBase, IAdjustmentEntry
    {
        private bool _isLocked;
        private bool _isPosted;
        private bool _entityChecked;
        private JournalEntryPostStatus _journalEntryPostStatus;
        private List<MisssingMappingInformation> _misssingMapping;
        public AdjustmentEntry()
        {
            AdjustmentEntryItems = new List<IAccountEntryItem>();
        }

        #region IAdjustmentEntry

        [Display(AutoGenerateField = false)]
        public List<MisssingMappingInformation> MisssingMapping
        {
            // The list is created lazily, so the getter never returns null, even after null has
            // been assigned through the setter.
            get { return _misssingMapping ?? (_misssingMapping = new List<MisssingMappingInformation>()); }
            set {
                _misssingMapping = value;
            }
        }

        [Display(AutoGenerateField = false)]
        public bool IsEnabled
        {
            // CanSelectEntity and IsEnabled have no setters; their change events are raised when
            // JournalEntryPostStatus is set.
            get { return CanSelectEntity; }
        }

        [Display(AutoGenerateField = false)]
        public long AdjustmentEntryID
        {
            // Derived from EntryDate's ticks, so two entries with the same EntryDate share an id,
            // and a default EntryDate yields 0.
            get { return EntryDate.Ticks; }
        }
        [Display(AutoGenerateField = false)]
        public Guid AdjustmentId { get; set; }

        [ReadOnly(false)]
        [Display(Name = "Select", Description = "Select/Deselect All", AutoGenerateFilter = false)]
        [ColumnGeneration(IsEnabledPropertyName = "CanSelectEntity")]
        public bool EntityChecked
        {
            get { return _entityChecked; }
            // SetProperty raises PropertyChanged only when the value actually differs.
            set { this.SetProperty(ref _entityChecked, value); }
        }

        [Display(Name = "Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string EntryDateString
        {
            get
            {
                // Formatted with the current culture's short date pattern.
                return EntryDate.ToShortDateString();
            }
        }
        [Display(Name = "Total")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal TotalGL { get; set; }

        [Display(AutoGenerateField = false)]
        public bool CanSelectEntity
        {
            get { return !IsPosted && !IsLocked; }
        }

        [Display(Name = "Adjustment Type")]
        public string AdjustmentName { get; set; }


        [Display(AutoGenerateField = false)]
        public DateTime EntryDate { get; set; }


        [Display(AutoGenerateField = false)]
        public DateTime PostDate { get; set; }

        [Display(AutoGenerateField = false)]
        public IList<IAccountEntryItem> AdjustmentEntryItems { get; set; }


        [Display(Name = "Employee")]
        public string CreatedEmployeeName { get; set; }


        [Display(Name = "Lock Reason")]
        public string Notes { get; set; }

        [Display(AutoGenerateField = false)]
        public bool IsPosted
        {
            get { return _isPosted; }
            set
            {
                // Setting IsPosted or IsLocked directly notifies only that property; the dependent
                // CanSelectEntity, IsEnabled and PostLabel are announced only by the
                // JournalEntryPostStatus setter.
                _isPosted = value;
                OnPropertyChanged(() => IsPosted);
            }
        }

        [Display(AutoGenerateField = false)]
        public bool IsLocked
        {
            get { return _isLocked; }
            set
            {
                _isLocked = value;
                OnPropertyChanged(() => IsLocked);
            }
        }

        [Display(AutoGenerateField = false)]
        public JournalEntryPostStatus JournalEntryPostStatus
        {
            get { return _journalEntryPostStatus; }
            set
            {
                _journalEntryPostStatus = value;
                // Posted gives IsPosted true and IsLocked false, and PostFailed gives the reverse.
                // Any other status clears both flags, which makes the row selectable again.
                IsPosted = _journalEntryPostStatus == JournalEntryPostStatus.Posted;
                IsLocked = _journalEntryPostStatus == JournalEntryPostStatus.PostFailed;
                // The derived notifications come after both flags are updated, so listeners that
                // re-read these properties see the new state.
                OnPropertyChanged(() => CanSelectEntity);
                OnPropertyChanged(() => IsEnabled);
                OnPropertyChanged(() => PostLabel);
            }
        }


        [Display(AutoGenerateField = false)]
        public string PostLabel
        {
            get
            {
                // Posted takes precedence over Locked. PostDate raises no change notification, so
                // it has to be assigned before JournalEntryPostStatus for the label to show the
                // right date.
                return IsPosted
                    ? $"Posted {PostDate.ToShortDateString()}"
                    : (IsLocked ? $"Locked" : "Post");
            }
        }

        #endregion


    }
}
