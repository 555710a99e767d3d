/*
 * Holds one firearm row for a bindable grid, where the display attributes set column headers or
 * hide fields. IsSelected and ReservedDescription raise change notifications through BindableBase.
 * CanReserve is computed from ReservedDescription, so the ReservedDescription setter also
 * announces a CanReserve change, keeping anything bound to it current.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using AxisCommonModel.Interfaces;
using Prism.Mvvm;

namespace AxisBusinessService.Model.Firearms
{
    /// <summary>
    /// Selectable row for picking firearms onto a form; selection is disabled for reserved
    /// firearms.
    /// </summary>
    public class E4473FirearmModel : BindableBase, ISelected
    {
        /// <summary>
        /// Setting AutoGenerateField to false hides this from generated columns, as it does for
        /// Importer and CanReserve.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int InventoryNumber { get; set; }
        
        private bool _isSelected;
        /// <summary>
        /// The empty Name leaves this column's header blank, and ColumnGeneration links this
        /// property to CanReserve through IsEnabledPropertyName.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "", Description = "Select/Deselect All")]
        [ColumnGeneration(IsEnabledPropertyName = nameof(CanReserve))]
        public bool IsSelected 
        { 
            get { return _isSelected; }
            // Prism's SetProperty raises PropertyChanged only when the new value differs from the
            // stored one.
            set { SetProperty(ref _isSelected, value); }
        }
        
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

        [Display(Name = "Barrel Length", Description = "Barrel Length of Firearm")]
        public decimal? BarrelLength { get; set; }

        private string _ReservedDescription;
        [Display(Name = "Reserved By", Description = "Customer the Firearm is Reserved By (if applicable)")]
        public string ReservedDescription 
        {
            get { return _ReservedDescription; }
            set
            {
                // Equal values are skipped before SetProperty, so no change event is raised.
                if (value != _ReservedDescription)
                {
                    SetProperty(ref _ReservedDescription, value);
                    // CanReserve has no backing field, so this explicit notification is the only
                    // signal that it changed. For example, setting a customer name turns it false,
                    // and setting null or whitespace turns it true.
                    OnPropertyChanged(nameof(CanReserve));
                }
            }
        }

        [Display(AutoGenerateField = false)]
        public string Importer { get; set; }

        [Display(AutoGenerateField = false)]
        public bool CanReserve => string.IsNullOrWhiteSpace(ReservedDescription);
    }
}
