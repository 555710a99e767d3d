/*
 * Data for a range reservation email; one stored DateTime feeds two read-only string properties
 * for the date and the time.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Emails
{
    public class RangeReservationEmailModel
    {
        [Display(AutoGenerateField = false)]
        public long RangeReservationID { get; set; }
        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }
        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }
        [Display(Name = "Customer First Name")]
        public string CustomerFirstName { get; set; }
        [Display(Name = "Customer Last Name")]
        public string CustomerLastName { get; set; }
        /// <summary>
        /// Hidden source value; the visible date and time are both derived from it.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime RangeReservationDateTime { get; set; }
        [Display(Name = "Range Reservation Date")]
        public string RangeReservationDate { get { return RangeReservationDateTime.ToShortDateString(); } }
        [Display(Name = "Range Reservation Time")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public string RangeReservationTime { get { return RangeReservationDateTime.ToShortTimeString(); } }

        [Display(AutoGenerateField = false)]
        public string PreferredEmail { get; set; }
    }
}
