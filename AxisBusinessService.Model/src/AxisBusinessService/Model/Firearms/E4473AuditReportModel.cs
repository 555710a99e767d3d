namespace AxisBusinessService.Model.Firearms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Axis.Shared.Common;
    using Axis.Shared.Common.Enums;
    using Axis.Shared.Common.Helpers;
    using AxisCommonModel.Attributes;

    /// <summary>
    /// E4473 Audit Report Model - 
    /// Stored in reporting
    /// </summary>
    public class E4473AuditReportModel
    {
        /// <summary>
        /// Lastname
        /// </summary>
        private string _lastname;

        /// <summary>
        /// Buyer's last name
        /// </summary>
        [Display(Name = "Last Name", Description = "Buyer's last name")]
        [ColumnGeneration(AggregateType = "Count")]
        public string LastName
        {
            get
            {
                // Adds a space and the suffix's description even when no suffix is set, so the
                // result may end in a space or in the description of the default value.
                return this._lastname + " " +
                    EnumDescriptionHelper.GetEnumDescription(
                    Extensions.EnumParse<SuffixNameEnum>(this.Suffix));
            }

            set
            {
                // The raw name is stored without the suffix; the getter adds it on every read.
                this._lastname = value;
            }
        }

        /// <summary>
        /// Gets or sets the suffix.
        /// </summary>
        /// <value>
        /// The suffix.
        /// </value>
        [Display(Name = "Suffix", AutoGenerateField = false)]
        public SuffixNameEnum Suffix { get; set; }

        /// <summary>
        /// Buyer's first name
        /// </summary>
        [Display(Name = "First Name", Description = "Buyer's first name")]
        public string FirstName { get; set; }

        /// <summary>
        /// Buyer's middle name
        /// </summary>
        [Display(Name = "Middle Name", Description = "Buyer's middle name")]
        public string MiddleName { get; set; }

        /// <summary>
        /// Buyer's date of birth
        /// </summary>
        [Display(Name = "Birth Date", Description = "Buyer's date of birth")]
        public string BirthDate { get; set; }

        /// <summary>
        /// Current disposition of 4473
        /// </summary>
        [Display(Name = "Disposition", Description = "Current disposition of 4473")]
        public string Disposition { get; set; }

        /// <summary>
        /// Date of current disposition
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        [Display(Name = "Disposition Date", Description = "Date of current disposition")]
        public DateTime? DispositionDate { get; set; }

        /// <summary>
        /// 4473 Transaction Serial Number
        /// </summary>
        [Display(Name = "TRX Serial #", Description = "4473 Transaction Serial Number")]
        public string TransactionSerialNumber { get; set; }

        /// <summary>
        /// Serial Number(s) of Firearm(s)
        /// </summary>
        [Display(Name = "Serial Number(s)", Description = "Serial Number(s) of Firearm(s)")]
        public string SerialNumbers
        {
            get
            {
                // Throws if Serials has not been assigned; an empty list gives "".
                return string.Join(", ", this.Serials);
            }
        }

        /// <summary>
        /// Caliber(s) or Gauge(s) of Firearm(s)
        /// </summary>
        [Display(Name = "Caliber(s)/Gauge(s)", Description = "Caliber(s) or Gauge(s) of Firearm(s)")]
        public string GaugeCalibers
        {
            get
            {
                // Throws if Calibers is null; an empty list gives "".
                return string.Join(", ", this.Calibers);
            }
        }

        /// <summary>
        /// 4473 Field Under Review
        /// </summary>
        [Display(Name = "4473 Field", Description = "4473 Field Under Review")]
        public string E4473Field { get; set; }

        /// <summary>
        /// Current Contents of the Field Under Review
        /// </summary>
        [Display(Name = "4473 Value", Description = "Current Contents of the Field Under Review")]
        public string FieldContents { get; set; }

        /// <summary>
        /// Note Regarding the Field Under Review
        /// </summary>
        [Display(Name = "Notes", Description = "Note Regarding the Field Under Review")]
        public string Notes { get; set; }

        /// <summary>
        /// Name of Reviewing Auditor
        /// </summary>
        [Display(Name = "Auditor's Name", Description = "Name of Reviewing Auditor")]
        public string AuditorName { get; set; }

        /// <summary>
        /// Audit Date
        /// </summary>
        [Display(Name = "Audit Date", Description = "Audit Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime AuditDate { get; set; }

        /// <summary>
        /// 4473 ID
        /// </summary>
        [Display(Name = "4473 ID", AutoGenerateField = false)]
        public long E4473Id { get; set; }

        /// <summary>
        /// E4473 Review ID
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long E4473ReviewId { get; set; }

        /// <summary>
        /// List of Serial Number(s) of Firearm(s)
        /// </summary>
        [Display(AutoGenerateField = false)]
        public List<string> Serials { get; set; }

        /// <summary>
        /// List of Caliber(s) or Gauge(s) of Firearm(s)
        /// </summary>
        [Display(AutoGenerateField = false)]
        public List<string> Calibers { get; set; }

        /// <summary>
        /// Whether or not the review was completed
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsReviewComplete { get; set; }
    }
}
