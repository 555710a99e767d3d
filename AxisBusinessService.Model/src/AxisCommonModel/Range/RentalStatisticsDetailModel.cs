/*
 * A rental row for one customer. The single stored DateRented value is hidden and feeds two shown
 * columns: DateRentedDate keeps only the date part at midnight, and TimeRented returns the full
 * value, which its short-time format shows as the time of day.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Range
{
    public class RentalStatisticsDetailModel
    {
        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime DateRented { get; set; }

        [Display(Name = "Date Rented", Description = "Date Firearm was Rented")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime DateRentedDate { get { return this.DateRented.Date; } }

        [Display(Name = "Time Rented", Description = "Time Firearm was Rented")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime TimeRented { get { return this.DateRented; } }

        /// <summary>
        /// Nullable, so a rental may have no round count.
        /// </summary>
        [Display(Name = "Rounds Fired", Description = "Rounds Used in Firearm")]
        public int? RoundsFired { get; set; }
    }
}
