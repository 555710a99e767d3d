using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Emails
{
    /// <summary>
    /// Email model for a class reservation reminder, with class details and a contact for the
    /// customer.
    /// </summary>
    public class ClassReservationReminderEmailModel
    {
        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }
        [Display(Name = "Customer First Name")]
        public string CustomerFirstName { get; set; }
        [Display(Name = "Customer Last Name")]
        public string CustomerLastName { get; set; }
        [Display(Name = "Class Title")]
        public string ClassTitle { get; set; }
        [Display(Name = "Class Description")]
        public string ClassDescription { get; set; }
        /// <summary>
        /// Shown as month/day/year whatever the culture, unlike the culture-based strings in other
        /// email models.
        /// </summary>
        [Display(Name = "Class Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime ClassDate { get; set; }
        /// <summary>
        /// Only the time part is displayed through the {0:t} format, though the full DateTime is
        /// stored.
        /// </summary>
        [Display(Name = "Class Time")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime ClassTime { get; set; }
        [Display(Name = "Contact Name")]
        public string ContactName { get; set; }
        [Display(Name = "Contact Phone")]
        public string ContactPhone { get; set; }

        [Display(AutoGenerateField = false)]
        public int RangeClassReservationID { get; set; }
        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }
        [Display(AutoGenerateField = false)]
        public string PreferredEmail { get; set; }  
    }
}
