using System;
using Axis.Shared.Common.Helpers;
using System.ComponentModel.DataAnnotations;
using UIModels;

namespace AxisDataService.Interfaces.ReportServices
{
    public class WaitingPeriodReportUIModel : BaseUIModel<long>
    {
        /// <summary>
        /// Keeps the phone exactly as it was assigned; only the getter reformats it.
        /// </summary>
        private string _phone;

        [Display(Name = "Store ID", AutoGenerateField = false)]
        public int StoreID { get; set; }

        [Display(Name = "Customer ID", AutoGenerateField = false)]
        public int CustomerID { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Phone", Description = "Customer's Phone Number")]
        public string Phone
        {
            // PhoneParser.Parse runs on every read, so bindings always see the parsed form while
            // the stored value stays raw.
            get { return PhoneParser.Parse(_phone); }
            set { _phone = value; }
        }

        [Display(Name = "Email", Description = "Customer's Email")]
        public string Email { get; set; }

        [Display(Name = "Address", Description = "Customer's Street Address")]
        public string Address { get; set; }

        [Display(Name = "City", Description = "Customer's City")]
        public string City { get; set; }

        [Display(Name = "State", Description = "Customer's State")]
        public string State { get; set; }

        [Display(Name = "Zip", Description = "Customer's Zipcode")]
        public string Zip { get; set; }

        [Display(Name = "Country", Description = "Customer's Country")]
        public string Country { get; set; }

        [Display(Name = "Serial #", Description = "Serial Number of Product")]
        public string SerialNumber { get; set; }

        /// <summary>
        /// Nullable, so a row can have no log number.
        /// </summary>
        [Display(Name = "Log #", Description = "Log Number")]
        public long? LogNumber { get; set; }

        [Display(Name = "Firearm Description", Description = "Firearm Description")]
        public string FirearmDescription { get; set; }

        [Display(Name = "Type", Description = "Waiting Period Type")]
        public string PeriodType { get; set; }

        /// <summary>
        /// Holds the length as a count of hours, as its display name says.
        /// </summary>
        [Display(Name = "Duration (Hours)", Description = "Waiting Period Duration")]
        public int PeriodDuration { get; set; }

        /// <summary>
        /// Nullable, so a row can have no sale date.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime? DayOfSale { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Uses the current culture's short date form, so the text can vary between machines.
        /// </summary>
        [Display(AutoGenerateField = false)]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public string EndDay => EndDate.ToShortDateString();

        [Display(AutoGenerateField = false)]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public string EndTime => EndDate.ToShortTimeString();

        /// <summary>
        /// Compares against local time on each read; this class raises no PropertyChanged when the
        /// period ends.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsExpired => EndDate < DateTime.Now;

        [Display(AutoGenerateField = false)]
        public int WaitingPeriodID { get; set; }

        [Display(AutoGenerateField = false)]
        public int CompanyID { get; set; }

        [Display(AutoGenerateField = false)]
        public int? WaitingPeriodPreCompletedEmailSentID { get; set; }

        [Display(AutoGenerateField = false)]
        public int? WaitingPeriodPostCompletedEmailSentID { get; set; }

        [Display(AutoGenerateField = false)]
        public int WaitingPeriodDetailID { get; set; }
    }
}
