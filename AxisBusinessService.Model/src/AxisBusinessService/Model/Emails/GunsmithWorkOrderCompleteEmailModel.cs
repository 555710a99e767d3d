/*
 * Data for a gunsmith work order completion email; it repeats WorkOrderCompleteEmailModel field
 * for field and adds the manufacturer, model and serial number of the item worked on.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Emails
{
    public class GunsmithWorkOrderCompleteEmailModel
    {
        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }
        [Display(Name = "Customer First Name")]
        public string CustomerFirstName { get; set; }
        [Display(Name = "Customer Last Name")]
        public string CustomerLastName { get; set; }
        /// <summary>
        /// Completion and entry dates carry no DisplayFormat, so they render with whatever default
        /// formatting the consumer applies.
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
        
        [Display(Name = "Manufacturer")]
        public string Manufacturer { get; set; }
        [Display(Name = "Model")]
        public string Model { get; set; }
        [Display(Name = "Serial #")]
        public string SerialNumber { get; set; }

        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }
    }
}
