/*
 * Selectable serialized-inventory row: it gets change notification from Prism's BindableBase and
 * implements ISelected, so the selection flag can be bound and toggled while the other properties
 * stay plain.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using AxisCommonModel.Interfaces;
using Prism.Mvvm;

namespace AxisBusinessService.Model.DataModels
{
    public class SerialUtilityModel : BindableBase, ISelected
    {
        /// <summary>
        /// Backing field for IsSelected, changed only through SetProperty.
        /// </summary>
        private bool _isSelected;

        [Display(AutoGenerateField = false)]
        public int StoreID { get; set; }

        /// <summary>
        /// ReadOnly(false) makes this the one explicitly editable property here; SetProperty raises
        /// PropertyChanged only when the value actually changes, so setting the same value again
        /// notifies nothing.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Select", Description = "Select/Deselect All")]
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        [Display(Name = "Acquired Date", Description = "Date Acquired")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime DateIn { get; set; }
        [Display(AutoGenerateField = false)]
        public long SerialTrackID { get; set; }
        /// <summary>
        /// The Count aggregate sits on ProductDescription here rather than on StoreID.
        /// </summary>
        [Display(Name = "Item Description", Description = "Item Description")]
        [ColumnGeneration(AggregateType = "Count")]
        public string ProductDescription { get; set; }
        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string Manufacturer { get; set; }
        [Display(Name = "UPC", Description = "Product UPC")]
        public string ProductUPC { get; set; }
        [Display(Name = "Serial #", Description = "Serial Number of Product")]
        public string SerialNumber { get; set; }
        [Display(Name = "Vendor", Description = "Vendor Name")]
        public string VendorName { get; set; }
        [Display(Name = "Serial Notes", Description = "Serial Notes")]
        public string Notes { get; set; }
    }
}
