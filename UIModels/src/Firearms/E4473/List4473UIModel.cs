/*
 * Defines one bindable grid row for a 4473 form, combining plain data with values derived on read:
 * joined serial, caliber and log lists, an attachment count, a paper-form flag and enable flags
 * for command columns. ColumnGeneration attributes refer to enable flags by property-name strings,
 * so renaming a flag property means updating those strings too. Only E4473Attachments,
 * IsReviewComplete and ReviewDate raise change notifications. The other properties are plain
 * auto-properties, so a later change to them is not pushed to a bound grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using TALLARIO.DataLayer;
using Prism.Mvvm;
using Axis.Shared.Common.Enums;
using Axis.Shared.Common.Helpers;
using AxisCommonModel.Attributes;
using AxisCommonModel.Interfaces;
using AxisConstantLibrary;

namespace UIModels.Firearms.E4473
{
    /// <summary>
    /// Grid row for one 4473 form. Attributes drive the generated columns: AutoGenerateField =
    /// false hides a property, and GroupName groups columns under a shared header.
    /// </summary>
    public class List4473UiModel : BindableBase, IIsEnabled
    {

        /// <summary>
        /// Holds the last name without the suffix, which LastName appends on read.
        /// </summary>
        private string _lastName;
        /// <summary>
        /// A null list is treated as having no attachments: AttachmentCount gives 0 and IsPaper4473
        /// gives false.
        /// </summary>
        private IEnumerable<E4473Attachment> _e4473Attachments;
        private DateTime? _reviewDate;
        private bool _isReviewComplete;


        /// <summary>
        /// Row enabling follows the IOI storage flag, not IsStorageEnabled.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsEnabled => IsStorageIOIEnabled;


        [Display(Name="4473 ID", AutoGenerateField = false)]
        public long E4473Id { get; set; }
        [Display(AutoGenerateField = false)]
        public int CustomerId { get; set; }

        [Display(Name = "Edit 4473")]
        public object EditCommand { get; set; }

        [Display(Name = "Date Started", Description = "Date Started")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? DealerStartTime { get; set; }

        [Display(Name = "Last Name", Description = "Buyer's last name")]
        [ColumnGeneration(AggregateType="Count")]
        public string LastName
        {
            // Returns the stored last name plus the suffix's enum description, trimmed so no stray
            // space is left at either end. For example, "Smith" with a suffix whose description is
            // "Jr" shows "Smith Jr". The getter and setter are asymmetric: reading and then
            // writing back stores the suffixed name.
            get { return (_lastName+" "+Suffix.EnumParse<SuffixNameEnum>().GetEnumDescription()).Trim(); }
            // Stores the raw last name only; the suffix is added on read.
            set { _lastName = value; }
        }

        /// <summary>
        /// Hidden as its own column because LastName already shows its description.
        /// </summary>
        [Display(Name = "Suffix", AutoGenerateField = false)]
        public SuffixNameEnum Suffix { get; set; }

        [Display(Name = "First Name", Description = "Buyer's first name")]
        public string Firstname { get; set; }

        [Display(Name = "Middle Name", Description = "Buyer's middle name")]
        public string MiddleName { get; set; }

        /// <summary>
        /// Held as a string, so, unlike the DateTime columns, no date format is applied.
        /// </summary>
        [Display(Name = "Birth Date", Description = "Buyer's date of birth")]
        public string Birthdate { get; set; }

        [Display(Name = "Disposition", Description = "Current disposition of 4473")]
        public string Disposition { get; set; }

        [Display(Name = "Disposition Date", Description = "Date of current disposition")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? DispositionDate { get; set; }

        [Display(Name = "TRX Serial #", Description = "4473 Transaction Serial Number")]
        public string TransactionSerialNumber { get; set; }

        /// <summary>
        /// Joins Serials with ", ", so ["A1", "B2"] shows as "A1, B2". Serials must be assigned
        /// before this is read, because string.Join rejects a null list.
        /// </summary>
        [Display(Name = "Serial Number(s)", Description = "Serial Number(s) of Firearm(s)")]
        public string SerialNumbers => string.Join(", ", Serials);

        [Display(Name = "Caliber(s)/Gauge(s)", Description = "Caliber(s) or Gauge(s) of Firearm(s)")]
        public string GaugeCalibers => string.Join(", ",Calibers);

        /// <summary>
        /// Null entries in Logs join as empty text, so [5, null, 7] shows as "5, , 7".
        /// </summary>
        [Display(Name = "Log Number(s)", Description = "Log Number(s) of Firearm(s)")]
        public string LogNumbers => string.Join(", ",Logs);
        
        [Display(Name = "3310-4", Description = "Attached to a Form 3310-4", GroupName = "Documents")]
        public bool Form33104 { get; set; }


        /// <summary>
        /// The button's enabling comes from IsForm33104Enabled, which simply mirrors Form33104, so
        /// the view button is active exactly when the form is marked as attached.
        /// </summary>
        [Display(Name = "View 3310-4", Description = "View 3310-4 Forms", GroupName = "Documents")]
        [ColumnGeneration(IsEnabledPropertyName = "IsForm33104Enabled")]
        public object ViewForm33104Command { get; set; }

        [Display(Name = "3310-12", Description = "Attached to a Form 3310-12", GroupName = "Documents")]
        public bool Form331012 { get; set; }


        [Display(Name = "View 3310-12", Description = "View 3310-12 Forms", GroupName = "Documents")]
        [ColumnGeneration(IsEnabledPropertyName = "IsForm331012Enabled")]
        public object ViewForm331012Command { get; set; }

        /// <summary>
        /// Enabled by IsStorageEnabled, unlike the review checkbox, which follows
        /// IsStorageIOIEnabled.
        /// </summary>
        [Display(Name = "Add Docs", Description = "Add Additional Documents", GroupName = "Documents")]
        [ColumnGeneration(IsEnabledPropertyName = "IsStorageEnabled")]
        public object AddDocumentsCommand { get; set; }

        /// <summary>
        /// Counts only attachments not flagged Paper4473. Three attachments with one paper form
        /// give 2.
        /// </summary>
        [Display(Name = "Doc Count", Description = "Number of Documents Attached to 4473", GroupName = "Documents")]
        public int AttachmentCount => E4473Attachments?.Where(x => !x.Paper4473).Count() ?? 0;

        [Display(Name = "Submitted By", GroupName = "ENICS")]
        public string ENicsSubmittedBy { get; set; }


        [Display(Name = "Date Submitted", Description = "Date Submitted", GroupName = "ENICS")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? ENICSSubmittedDate { get; set; }

        /// <summary>
        /// Reuses ENICSSubmittedDate and shows it with the short time format, so both ENICS columns
        /// show the same value.
        /// </summary>
        [Display(Name = "Time Submitted", Description = "Time Submitted", GroupName = "ENICS")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime? ENICSSubmittedTime => ENICSSubmittedDate;


        [Display(AutoGenerateField = false)]
        public List<string> Serials { get; set; }

        [Display(AutoGenerateField = false)]
        public List<string> Calibers { get; set; }

        [Display(AutoGenerateField = false)]
        public List<long?> Logs { get; set; }

        [Display(AutoGenerateField = false)]
        public IEnumerable<E4473Attachment> E4473Attachments
        {
            get { return _e4473Attachments; }
            set 
            {
                // AttachmentCount is computed from this list, so its change is raised here.
                // Otherwise the grid would keep showing the old count.
                if (SetProperty(ref _e4473Attachments, value))
                {
                    OnPropertyChanged(()=>AttachmentCount);
                }
            }
        }



        [Display(Name = "4473 Audit View", Description = "Open 4473 Audit View", GroupName = "IOI Review Section")]
        public object E4473AuditView { get; set; }

        [Display(Name = "ATF Review", Description = "4473 has been marked for ATF Review", GroupName = "IOI Review Section")]
        public bool IsReviewNeeded { get; set; }

        /// <summary>
        /// ReadOnly(false) keeps this checkbox editable in the grid. Whether it can be used depends
        /// on IsStorageIOIEnabled.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Complete", Description = "This 4473 Review Is Complete", GroupName = "IOI Review Section")]
        [ColumnGeneration(IsEnabledPropertyName = "IsStorageIOIEnabled")]
        public bool IsReviewComplete
        {
            get { return _isReviewComplete; }
            // SetProperty raises a change only when the new value differs from the stored one.
            set { SetProperty(ref _isReviewComplete, value); }
        }

        [Display(Name = "Review Date", Description = "Review Date", GroupName = "IOI Review Section")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? ReviewDate {
            get { return _reviewDate; }
            set { SetProperty(ref _reviewDate,value); }
        }
        /// <summary>
        /// Requires all three conditions: storage enabled, Disposition exactly equal to one of the
        /// two approved statuses, and no paper attachment. With storage on, NicsApproved and one
        /// attachment flagged Paper4473, the result is false.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsEditEnabled => (IsStorageEnabled && ((Disposition == E4473DispositionStatus.DealerApproved) || (Disposition == E4473DispositionStatus.NicsApproved)) && !IsPaper4473);

        [Display(AutoGenerateField = false)]
        public bool IsStorageEnabled { get; set; }

        /// <summary>
        /// Drives IsEnabled, IsStorageIOIReadOnly and the Complete column. As an auto-property,
        /// changing it sends no notification for any of these.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsStorageIOIEnabled { get; set; }

        /// <summary>
        /// The exact inverse of IsStorageIOIEnabled.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public  bool IsStorageIOIReadOnly => !IsStorageIOIEnabled;


        /// <summary>
        /// True as soon as any attachment is flagged Paper4473. Those same attachments are left out
        /// of AttachmentCount.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsPaper4473 
            => E4473Attachments?.Any(x=>x.Paper4473) ?? false;

        [Display(AutoGenerateField = false)]
        public bool IsForm33104Enabled => Form33104;

        [Display(AutoGenerateField = false)]
        public bool IsForm331012Enabled => Form331012;

        [Display(AutoGenerateField = false)]
        public byte Version { get; set; }
    }
}
