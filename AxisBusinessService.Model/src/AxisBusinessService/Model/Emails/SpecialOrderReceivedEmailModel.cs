using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Emails
{
    public class SpecialOrderReceivedEmailModel
    {
        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }
        [Display(Name = "Customer First Name")]
        public string CustomerFirstName { get; set; }
        [Display(Name = "Customer Last Name")]
        public string CustomerLastName { get; set; }
        [Display(Name = "Date Created")]
        public DateTime DateCreated { get; set; }
        /// <summary>
        /// DateReceived is nullable while DateCreated is not, so an order may have no received
        /// date.
        /// </summary>
        [Display(Name = "Date Received")]
        public DateTime? DateReceived { get; set; }
        [Display(Name = "Employee")]
        public string Employee { get; set; }
        [Display(Name = "Item Description")]
        public string ItemDescription { get; set; }
        [Display(Name = "Special Order Notes")]
        public string SpecialOrderNotes { get; set; }
        [Display(Name = "Special Order #")]
        public long SpecialOrderNumber { get; set; }
        /// <summary>
        /// Total and amount due are separate values; nothing here derives one from the other.
        /// </summary>
        [Display(Name = "Special Order Total")]
        public decimal SpecialOrderTotal { get; set; }
        [Display(Name = "Special Order Amount Due")]
        public decimal SpecialOrderAmountDue { get; set; }

        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }
    }
}
