/*
 * Describes one tax applied to a product, for a grid in which the user edits product taxes. The
 * type, description and formatted rate are shown; the raw rate, the rate type and the ids stay
 * hidden.
 */
using AxisCommonModel.Attributes;
using AxisConstantLibrary.Enums;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Product
{
    public class ProductEditTaxModel
    {
        [Display(Name = "Tax Type", Description = "Tax Type")]
        public string TaxType { get; set; }

        [Display(Name = "Tax Description", Description = "Tax Description")]
        [ColumnGeneration(Width = 300)]
        public string TaxDescription { get; set; }

        /// <summary>
        /// TaxRate is stored as a fraction, so a Percent-type 0.05 shows as 5.00000 percent. Any
        /// other rate type is shown as currency, such as 1.5 as $1.50 in a US culture.
        /// </summary>
        [Display(Name = "Tax Rate", Description = "Tax Rate")]
        public string TaxRateString => (TaxRateType == (int)TaxRateTypeEnum.Percent) ? string.Format("{0:P5}", TaxRate) : string.Format("{0:C}", TaxRate);

        [Display(AutoGenerateField = false)]
        public decimal TaxRate { get; set; }

        [Display(AutoGenerateField = false)]
        public int TaxRateType { get; set; }

        [Display(AutoGenerateField = false)]
        public long ProductId { get; set; }

        /// <summary>
        /// ProductTaxId and ProductId are both long, while TaxTypeId is int.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public long ProductTaxId { get; set; }

        [Display(AutoGenerateField = false)]
        public int TaxTypeId { get; set; }
    }
}
