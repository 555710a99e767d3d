using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Emails
{
    public class WorkOrderCompleteEmailModel
    {
        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }
        [Display(Name = "Customer First Name")]
        public string CustomerFirstName { get; set; }
        [Display(Name = "Customer Last Name")]
        public string CustomerLastName { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so a completed date is always present in this model.
        /// </summary>
        [Display(Name = "Date Completed")]
        public DateTime DateCompleted { get; set; }
        [Display(Name = "Date Entered")]
        public DateTime DateEntered { get; set; }
        [Display(Name = "Employee")]
        public string Employee { get; set; }
        [Display(Name = "Total")]
        public decimal Total { get; set; }
        [Display(Name = "Work Order Description")]
        public string WorkOrderDescription { get; set; }
        [Display(Name = "Work Order Number")]
        public long WorkOrderNumber { get; set; }
        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }
    }
}
