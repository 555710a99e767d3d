using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Emails
{
    public class SalesOrderProcessedEmailModel
    {
        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }
        [Display(Name = "Customer First Name")]
        public string CustomerFirstName { get; set; }
        [Display(Name = "Customer Last Name")]
        public string CustomerLastName { get; set; }
        /// <summary>
        /// Order type is plain text here, not an enum.
        /// </summary>
        [Display(Name = "Order Type")]
        public string OrderType { get; set; }
        [Display(Name = "Order #")]
        public string OrderNumber { get; set; }
        [Display(Name = "Ship Date")]
        public string OrderShipDate
        {
            // Returns an empty string when no ship date is set and the culture's short date
            // otherwise, so a missing date never prints as a default DateTime.
            get
            {
                if (!OrderShipDateTime.HasValue)
                {
                    return string.Empty;
                }

                return OrderShipDateTime.Value.ToShortDateString();
            }
        }
        [Display(Name = "Customer PO #")]
        public string CustomerPONumber { get; set; }
        [Display(Name = "Employee")]
        public string Employee { get; set; }
        [Display(Name = "Ship Via")]
        public string ShipVia { get; set; }
        [Display(Name = "Tracking #")]
        public string TrackingNumber { get; set; }

        /// <summary>
        /// Nullable source for OrderShipDate.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime? OrderShipDateTime { get; set; }
        [Display(AutoGenerateField = false)]
        public long SalesOrderID { get; set; }
        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }
        [Display(AutoGenerateField = false)]
        public string PreferredEmail { get; set; }
    }
}
