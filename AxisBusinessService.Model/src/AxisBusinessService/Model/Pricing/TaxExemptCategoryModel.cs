using AxisCommonModel;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Pricing
{
    /// <summary>
    /// A tax exemption category that can be assigned to a customer.
    /// </summary>
    public class TaxExemptCategoryModel : BaseModel
    {
        [Display(AutoGenerateField = false)]
        public int TaxExemptCategoryID { get; set; }

        /// <summary>
        /// Gets or sets the description of the category
        /// </summary>
        [Display(Name = "Tax Exempt Category", Description = "Tax Exempt Category")]
        public string TaxExemptCategoryDescription { get; set; }
    }
}
