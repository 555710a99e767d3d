/*
 * Represents one signed range waiver in a selectable grid, showing the signing date, the waiver
 * type and a Force Resign checkbox column. It implements ISelected through a private backing field
 * and raises a change notification for IsSelected. The print flags and IDs are hidden from
 * generated columns.
 */
using AxisCommonModel.Interfaces;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Customer
{
    public class SignedRangeWaiversModel : BaseModel, ISelected
    {
        private bool _isSelected;

        [Display(Name = "Date Signed", Description = "Date Signed")]
        public DateTime DateSigned { get; set; }

        [Display(Name = "Waiver Type", Description = "Waiver Type")]
        public string WaiverType { get; set; }

        /// <summary>
        /// ReadOnly(false) keeps the generated checkbox column editable, and AutoGenerateFilter set
        /// to false gives that column no filter.
        /// </summary>
        [ReadOnly(false)]
        [Display(AutoGenerateField = true, Name = "Force Resign", Description = "Select/Deselect All", AutoGenerateFilter = false)]
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                if (!_isSelected)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        [Display(AutoGenerateField = false)]
        public bool CanPrintWaiver { get; set; }

        [Display(AutoGenerateField = false)]
        public bool CanPrintSmartWaiver { get; set; }

        [Display(AutoGenerateField = false)]
        public int RangeWaiverID { get; set; }

        [Display(AutoGenerateField = false)]
        public string SmartwaiverID { get; set; }
    }
}
