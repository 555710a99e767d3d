/*
 * One firearm row in a rental control grid. Log number, manufacturer, model, serial, barrel length
 * and caliber are plain columns. The rental checkbox and rental cost raise change notifications
 * through BindableBase.SetProperty. Toggling the checkbox resets the cost, and IsEnabled decides
 * whether each row's checkbox can be edited.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using Prism.Mvvm;

namespace AxisBusinessService.Model.Range
{
    public class RentalControlModel: BindableBase
    {
        #region Properties

        /// <summary>
        /// Hidden; InvNbr is the number shown as the log number.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int InventoryNumber { get; set; }

        [Display(Name = "Log #", Description = "Log Number")]
        public long InvNbr { get; set; }
         
        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }

        [Display(Name = "Model", Description = "Firearm Model")]
        public string Model { get; set; }

        [Display(Name = "Serial #", Description = "Serial Number of Product")]
        public string SerialNumber { get; set; }

        [Display(Name = "Barrel Length", Description = "Barrel Length of Firearm")]
        public decimal? BarrelLength { get; set; }

        [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm")]
        public string GaugeCaliber { get; set; }

        /// <summary>
        /// Hidden; IsRental's ColumnGeneration names this property so each row's checkbox can be
        /// enabled or disabled.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsEnabled { get; set; }

        private bool _isRental;
        /// <summary>
        /// ReadOnly(false) keeps the column editable, and select-all is turned off, so rows are
        /// toggled one at a time.
        /// </summary>
        [Display(Name = "Is Rental", Description = "Is Firearm a Rental")]
        [ReadOnly(false)]
        [ColumnGeneration(IsEnabledPropertyName = "IsEnabled", IsSelectAllDisabled = true)]
        public bool IsRental
        {
            get => _isRental;
            set
            {
                // SetProperty returns true only when the value changes, so both checking and
                // unchecking reset the cost to 0.00. Setting true when it is already true leaves
                // an existing cost, such as 25.00, in place.
                if (SetProperty(ref _isRental, value)) RentalCost = 0.0m;
            }
        }      

        public decimal? _rentalCost;
        /// <summary>
        /// The setter goes through SetProperty, so the grid refreshes when IsRental zeroes this
        /// value.
        /// </summary>
        [Display(Name = "Rental Cost", Description = "Cost of Rental")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal? RentalCost
        {
            get { return _rentalCost; }
            set { SetProperty(ref _rentalCost, value); }
        }
        
        /// <summary>
        /// Hidden id that links the row to its range firearm record.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int RangeFirearmID { get; set; }
        #endregion
    }
}
