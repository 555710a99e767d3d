/*
 * Represents one firearm row in a physical inventory count. Only Status and LastCounted raise
 * change notification, so a bound view picks up changes to those two while counting; the
 * descriptive properties are plain and do not notify.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Prism.Mvvm;

namespace AxisBusinessService.Model.Firearms
{
    public class FirearmInventoryCountModel : BindableBase
    {
        private DateTime? _lastCounted;
        private string _status;

        /// <summary>
        /// Hidden from generated columns; LogNumber is the number shown to the user, and it may be
        /// null.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int InventoryNumber { get; set; }

        [Display(Name = "Log #", Description = "Log Number")]
        public long? LogNumber { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        [Display(Name = "Model", Description = "Firearm Model")]
        public string Model { get; set; }

        [Display(Name = "Serial #", Description = "Serial Number of Firearm")]
        public string SerialNumber { get; set; }

        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm")]
        public string GaugeCaliber { get; set; }
        
        [Display(Name = "Type Of Action", Description = "Action Type of Firearm")]
        public string TypeOfAction { get; set; }

        [Display(Name = "Status")]
        public string Status
        {
            get { return _status; }
            set { SetProperty(ref _status, value); }
        }

        /// <summary>
        /// Null means no count date is recorded; otherwise the date is shown as MM/dd/yyyy.
        /// </summary>
        [Display(Name = "Date Counted")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? LastCounted
        {
            get { return _lastCounted; }
            set { SetProperty(ref _lastCounted, value); }
        }
    }
}
