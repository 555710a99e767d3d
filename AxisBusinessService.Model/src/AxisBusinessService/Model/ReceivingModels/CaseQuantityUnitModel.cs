/*
 * Summarises one unit product, together with the case links that contain it, as a grid row. Three
 * of its text properties raise change notifications through Prism's SetProperty, while UnitUpc and
 * UnitItemNumber are plain auto-properties. CaseLinks counts the attached CaseQuantities on every
 * read.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using AxisBusinessService.Model.DataModels;
using Prism.Mvvm;

namespace AxisBusinessService.Model.ReceivingModels
{
    public class CaseQuantityUnitModel : BindableBase
    {
        /// <summary>
        /// A public field, not a property. It stays null until assigned, and CaseLinks treats null
        /// as zero links.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public ICollection<CaseQuantityModel> CaseQuantities;

        [Display(Name = "Unit UPC", Description = "Unit UPC")]
        public string UnitUpc { get; set; }

        private string _unitDescription;

        [Display(Name = "Unit UPC Item Description", Description = "Unit UPC Item Description")]
        public string UnitDescription
        {
            get { return _unitDescription; }
            // SetProperty stores the value and raises PropertyChanged only when it differs from
            // the current one.
            set { SetProperty(ref _unitDescription, value); }

        }

        private string _unitMfgNumber;

        [Display(Name = "Unit UPC MFG #", Description = "Unit UPC Manufacturer Reference Number")]
        public string UnitMfgNumber
        {
            get { return _unitMfgNumber; }
            set { SetProperty(ref _unitMfgNumber, value); }
        }

        private string _unitManufacturer;

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string UnitManufacturer
        {
            get { return _unitManufacturer; }
            set { SetProperty(ref _unitManufacturer, value); }
        }

        [Display(Name = "Item #", Description = "Item Number", AutoGenerateField = true)]
        public string UnitItemNumber { get; set; }

        [Display(Name = "Case Links", Description = "Number of links to cases")]
        public int CaseLinks
        {
            // Computed on each read and returns 0 when CaseQuantities is null; for example, three
            // linked cases give 3. Adding to the collection raises no notification for this
            // property.
            get { return CaseQuantities?.Count ?? 0; }
        }
    }
}
