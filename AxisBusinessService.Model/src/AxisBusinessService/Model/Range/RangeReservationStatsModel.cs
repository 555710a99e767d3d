/*
 * One reservation row for a statistics grid. The single ReservationDateTime feeds three columns: a
 * MM/dd/yyyy date, a short time and an abbreviated day name. It derives from BindableBase, but
 * these auto-properties raise no change notifications.
 */
using Prism.Mvvm;
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Range
{
    public class RangeReservationStatsModel : BindableBase
    {
        #region Properties

        [Display(Name = "Date", Description = "Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime ReservationDateTime { get; set; }

        /// <summary>
        /// Same value as ReservationDateTime. The "t" format shows only its short time, for example
        /// 2:30 PM.
        /// </summary>
        [Display(Name = "Time", Description = "Time")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime ReservationTime => ReservationDateTime;

        /// <summary>
        /// "ddd" gives the current culture's abbreviated day name, for example "Mon".
        /// </summary>
        [Display(Name = "Day", Description = "Day")]
        public string ReservationDay => ReservationDateTime.ToString("ddd");

        [Display(Name = "Last Name", Description = "Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Lane #", Description = "Lane #")]        
        public int LaneNumber { get; set; }

        #endregion
    }
}
