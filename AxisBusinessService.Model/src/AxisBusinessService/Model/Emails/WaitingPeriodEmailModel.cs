using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Emails
{
    public class WaitingPeriodEmailModel
    {
        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }
        [Display(Name = "Customer First Name")]
        public string CustomerFirstName { get; set; }
        [Display(Name = "Customer Last Name")]
        public string CustomerLastName { get; set; }
        [Display(Name = "Firearm Description")]
        public string FirearmDescription { get; set; }
        [Display(Name = "Firearm Serial #")]
        public string SerialNumber { get; set; }
        [Display(Name = "Waiting Period End Time")]
        public string EndTime { get { return EndDateTime.ToShortTimeString(); } }
        [Display(Name = "Waiting Period End Date")]
        public string EndDate { get { return EndDateTime.ToShortDateString(); } }

        [Display(AutoGenerateField = false)]
        public DateTime EndDateTime { get; set; }
        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }
        /// <summary>
        /// Nullable, unlike the other ids here.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int? WaitingPeriodPreCompletedEmailSentID { get; set; }
        [Display(AutoGenerateField = false)]
        public int WaitingPeriodID { get; set; }
        /// <summary>
        /// Named CustomerPreferredEmail here, not PreferredEmail as in the other email models.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string CustomerPreferredEmail { get; set; }
        [Display(AutoGenerateField = false)]
        public int WaitingPeriodDetailID { get; set; }
    }
}
