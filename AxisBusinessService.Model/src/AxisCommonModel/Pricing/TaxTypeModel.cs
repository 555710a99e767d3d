/*
 * Describes a tax type for display and turns the stored CurrentRate into text whose format depends
 * on TaxRateType. The ID, raw rate, rate type and delete state stay hidden from generated columns.
 */
using System.ComponentModel.DataAnnotations;
using AxisConstantLibrary.Enums;

namespace AxisCommonModel.Pricing
{
    public class TaxTypeModel
    {
        [Display(AutoGenerateField = false)]
        public int TaxTypeID { get; set; }
        /// <summary>
        /// When TaxRateType equals the Percent enum value, the rate is shown as a percentage with
        /// five decimals, e.g. 0.0825 becomes 8.25000% in a US-English culture. Any other rate type
        /// is shown as currency, e.g. 1.5 becomes $1.50. Both formats follow the current culture.
        /// </summary>
        [Display(Name = "Current Rate", Description = "Current Rate")]
        public string CurrentRateString
        {
            get
            {
                if(TaxRateType != (int)TaxRateTypeEnum.Percent)
                {
                    return string.Format("{0:C}", CurrentRate);
                }

                return string.Format("{0:P5}", CurrentRate);
            }
        }

        [Display(AutoGenerateField = false)]
        public decimal CurrentRate { get; set; }

        [Display(Name = "Tax Type", Description = "Tax Type")]
        public string TaxTypeValue { get; set; }

        [Display(Name = "Tax Description", Description = "Tax Description")]
        public string TaxDescription { get; set; }

        [Display(Name = "Round Up", Description = "Round Up")]
        public bool IsRoundUp { get; set; }

        [Display(Name = "Mid Rounding", Description = "Mid Rounding")]
        public bool IsMidRound { get; set; }

        /// <summary>
        /// Stored as an int and compared against TaxRateTypeEnum.Percent cast to int.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int TaxRateType { get; set; }

        [Display(AutoGenerateField = false)]
        public bool CanDeleteTaxType { get; set; }

        [Display(AutoGenerateField = false)]
        public string DeleteTaxToolTip { get; set; }
    }
}
