/*
 * A plain data row describing a price type: the ID is hidden from generated columns, and the type
 * text and description are shown under the given display names.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Pricing
{
    public class PriceTypeModel
    {
        [Display(AutoGenerateField = false)]
        public int PriceTypeID { get; set; }
        [Display(Name = "Price Type", Description = "Price Type")]
        public string PriceTypeDefinition { get; set; }
        [Display(Name = "Price Description", Description = "Price Description")]
        public string PriceDescription { get; set; }
    }
}
