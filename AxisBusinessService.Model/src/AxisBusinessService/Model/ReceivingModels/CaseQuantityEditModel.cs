/*
 * Holds one case-to-unit product link for editing: the case product's UPC, description and
 * manufacturer number, the matching unit product's details and how many units make up a case. The
 * visible properties take their grid headings from Display attributes. The hidden trailing
 * properties hold a delete label and the full case and unit product models.
 */
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Product;
using Prism.Mvvm;

namespace AxisBusinessService.Model.ReceivingModels
{
    /// <summary>
    /// Derives from Prism's BindableBase, but every property here is an auto-property, so assigning
    /// one raises no PropertyChanged notification.
    /// </summary>
    public class CaseQuantityEditModel : BindableBase
    {
        [Display(AutoGenerateField = false)]
        public long Id { get; set; }

        [Display(Name = "Case UPC", Description = "Case UPC")]
        public string CaseUpc { get; set; }

        [Display(Name = "Case UPC Item Description", Description = "Case UPC Item Description")]
        public string CaseDescription { get; set; }

        [Display(Name = "Case UPC MFG #", Description = "Case UPC Manufacturer Reference Number")]
        public string CaseMfgNumber { get; set; }

        [Display(Name = "Unit UPC", Description = "Unit UPC")]
        public string UnitUpc { get; set; }

        [Display(Name = "Unit UPC Item Description", Description = "Unit UPC Item Description")]
        public string UnitDescription { get; set; }

        [Display(Name = "Unit UPC MFG #", Description = "Unit UPC Manufacturer Reference Number")]
        public string UnitMfgNumber { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        public string UnitManufacturer { get; set; }

        /// <summary>
        /// Not range-checked in this class, so zero or negative values are accepted as they are.
        /// </summary>
        [Display(Name = "Units per Case", Description = "Units per Case")]
        public int UnitQuantity { get; set; }

        //extra bindings for UI
        [Display(AutoGenerateField = false)]
        public string DeleteDesc { get; set; }
        [Display(AutoGenerateField = false)]
        public ProductModel UnitModel { get; set; }
        [Display(AutoGenerateField = false)]
        public ProductModel CaseProduct { get; set; }
    }
}
