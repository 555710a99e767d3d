/*
 * Represents one range lane as a bindable row. Its editable fields raise change notifications
 * through Prism's SetProperty, which notifies only when the new value differs from the old one.
 * LaneName enforces its three-character limit in the setter by throwing. RangeLaneID and
 * LaneNumber are plain properties without notifications.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Prism.Mvvm;

namespace AxisCommonModel.Range
{
    public class RangeLanesModel : BindableBase
    {
        private int? _rangeBayID;
        private string _laneName;
        private bool _laneOpened;
        private bool _laneReservable;
        private DateTime _lastCleaned;

        [Display(AutoGenerateField = false)]
        public int RangeLaneID { get; set; }
        /// <summary>
        /// Nullable, so a lane may have no bay.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int? RangeBayID
        {
            get
            {
                return _rangeBayID;
            }
            set
            {
                SetProperty(ref _rangeBayID, value);
            }
        }
        [Display(Name = "Lane #", Description = "Lane Number")]
        public int LaneNumber { get; set; }
        [ReadOnly(false)]
        [MaxLength(3)]
        [Display(Name = "Lane Name", Description = "Lane Name")]
        public string LaneName
        {
            get
            {
                return _laneName;
            }
            // Rejects names longer than three characters before storing them: "A12" is kept, but
            // "A123" throws and the previous name stays. Null and empty names are accepted.
            set
            {
                if(value != null && value.Length > 3)
                {
                    throw new Exception("Lane Name Must Be Less Than or Equal to Three Characters");
                }
                SetProperty(ref _laneName, value);
            }
        }
        [ReadOnly(false)]
        [Display(Name = "Open", Description = "Lane Open")]
        public bool LaneOpened
        {
            get
            {
                return _laneOpened;
            }
            set
            {
                SetProperty(ref _laneOpened, value);
            }
        }
        [ReadOnly(false)]
        [Display(Name = "Reservable", Description = "Lane Reservable")]
        public bool LaneReservable
        {
            get
            {
                return _laneReservable;
            }
            set
            {
                SetProperty(ref _laneReservable, value);
            }
        }
        /// <summary>
        /// Shown as month/day/year. The time part stays in the value but is not displayed.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Last Cleaned", Description = "Lane Last Cleaned")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime LastCleaned
        {
            get
            {
                return _lastCleaned;
            }
            set
            {
                SetProperty(ref _lastCleaned, value);
            }
        }
    }
}
