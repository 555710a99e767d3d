/*
 * Describes one firearm rental row in a shooter-detail grid. Each property's heading and tooltip
 * come from its Display attribute. The ColumnGeneration tags ask for a Count on the checkout time,
 * a "Totals" footer text under the action type and a Sum on rounds fired. Only those three columns
 * carry aggregate or footer settings.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Range
{
    public class RangeShooterDetailFirearmModel
    {
        [Display(Name = "Checked Out", Description = "Check Out Time of Rental")]
        [ColumnGeneration(AggregateType = "Count")]
        public DateTime CheckedOutDateTime { get; set; }

        /// <summary>
        /// Nullable, unlike CheckedOutDateTime, so a row can have a checkout time with no check-in
        /// time.
        /// </summary>
        [Display(Name = "Checked In", Description = "Check In Time of Rental")]
        public DateTime? CheckedInDateTime { get; set; }

        [Display(Name = "Manufacturer", Description = "Firearm Manufacturer")]
        public string Manufacturer { get; set; }

        [Display(Name = "Model", Description = "Firearm Model")]
        public string Model { get; set; }

        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm")]
        public string GaugeCaliber { get; set; }

        [Display(Name = "Serial #", Description = "Serial Number of Product")]
        public string SerialNumber { get; set; }

        [Display(Name = "Type Of Action", Description = "Action Type of Firearm")]
        [ColumnGeneration(FooterText="Totals")]
        public string TypeOfAction { get; set; }

        /// <summary>
        /// Nullable, so a row can carry no rounds count at all.
        /// </summary>
        [Display(Name = "Rounds Fired", Description = "Firearm Manufacturer")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int? RoundsFired { get; set; }
    }
}
