/*
 * A row of rental firearm statistics for a bindable grid. Back-end IDs and the raw first-use and
 * last-use timestamps are hidden. Each timestamp is shown as a date column and a time column, both
 * derived from the same value. LastDateServiced is the only property with change notification and
 * is marked editable; the other columns are plain properties. Count and Sum aggregates and the
 * Totals footer label are set through ColumnGeneration.
 */
using Axis.Shared.Common.Helpers;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using Prism.Mvvm;

namespace AxisCommonModel.Range
{
    public class RentalStatisticsModel : BindableBase
    {
        private DateTime? _lastDateServiced;
        #region Hidden Back-End Data

        /// <summary>
        /// Hidden from generated columns, like every value in this region.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int InventoryNumber { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime? FirstUse { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime? LastUse { get; set; }

        [Display(AutoGenerateField = false)]
        public int RangeFirearmID { get; set; }

        [Display(AutoGenerateField = false)]
        public long ProductID { get; set; }
        #endregion

        [Display(Name = "Log #", Description = "Log Number")]
        [ColumnGeneration(AggregateType = "Count")]
        public long? InvNbr { get; set; }

        [Display(Name = "UPC", Description = "Product UPC")]
        public string UPC { get; set; }

        [Display(Name = "Item #", Description = "Item Number")]
        public string ItemNumber { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        [ColumnGeneration(FooterText = "Totals")]
        public string Manufacturer { get; set; }

        [Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
        public string ManufacturerNumber { get; set; }

        [Display(Name = "Vendor", Description = "Vendor")]
        public string Vendor { get; set; }

        [Display(Name = "Model", Description = "Firearm Model")]
        public string Model { get; set; }

        [Display(Name = "Serial #", Description = "Serial Number of Product")]
        public string SerialNumber { get; set; }

        [Display(Name = "Barrel Length", Description = "Barrel Length of Firearm")]
        public decimal? BarrelLength { get; set; }

        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm")]
        public string GaugeCaliber { get; set; }

        [Display(Name = "Cost", Description = "Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public Decimal Cost { get; set; }

        [Display(Name = "Date Received", Description = "Date of First Use")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime ReceivedDate { get; set; }

        /// <summary>
        /// The date part of FirstUse at midnight, or null when FirstUse is not set.
        /// </summary>
        [Display(Name = "First Use Date", Description = "Date of First Use")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? FirstUseDate
        {
            get
            {
                if(FirstUse.HasValue)
                {
                    return FirstUse.Value.Date;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the whole FirstUse value. Only the short-time format makes it read as a time,
        /// e.g. 3:45 PM.
        /// </summary>
        [Display(Name = "First Use Time", Description = "Time of First Use")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime? FirstUseTime { get { return this.FirstUse; } }

        /// <summary>
        /// Uses the same derivation as FirstUseDate, applied to LastUse.
        /// </summary>
        [Display(Name = "Last Use Date", Description = "Date of Last Use")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? LastUseDate
        {
            get
            {
                if(LastUse.HasValue)
                {
                    return LastUse.Value.Date;
                }
                return null;
            }
        }

        [Display(Name = "Last Use Time", Description = "Time of Last Use")]
        [DisplayFormat(DataFormatString = "{0:t}")]
        public DateTime? LastUseTime { get { return this.LastUse; } }

        [Display(Name = "Rental Count", Description = "Rental Count")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int RentalCount { get; set; }

        [Display(Name = "Total Rounds Fired", Description = "Total Rounds Used in Firearm")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int? RoundsFired { get; set; }

        [Display(Name = "Is Current Rental", Description = "Is Current Rental")]
        public bool IsCurrentRental { get; set; }
        /// <summary>
        /// Editable through ReadOnly(false). ApplyFormatInEditMode keeps the month/day/year pattern
        /// while the value is being edited, and SetProperty notifies bound views only when the date
        /// actually changes.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Last Date Serviced", Description = "Total Rounds Fired")]
        [DisplayFormat(DataFormatString="{0:MM/dd/yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? LastDateServiced
        {
            get
            {
                return _lastDateServiced;
            }
            set
            {
                SetProperty(ref _lastDateServiced, value);
            }
        }
    }
}
