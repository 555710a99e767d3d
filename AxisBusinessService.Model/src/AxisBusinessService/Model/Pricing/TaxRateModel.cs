/*
 * Holds one tax rate and the dates it applies between, for display in a grid. Only the formatted
 * rate and the two dates get columns; the raw rate, its type and the ids are hidden.
 */
using AxisCommonModel.Attributes;
using AxisConstantLibrary.Enums;
using Prism.Mvvm;
using System;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Pricing
{
    public class TaxRateModel
    {
        /// <summary>
        /// When TaxRateType equals the Percent enum value, the rate is shown as a percentage with
        /// five decimals, so 0.0725 reads as 7.25000 percent. Any other type is shown as currency
        /// in the current culture.
        /// </summary>
        [Display(Name = "Tax Rate", Description = "Tax Rate")]
        public string TaxRateString => (TaxRateType == (int)TaxRateTypeEnum.Percent) ? string.Format("{0:P5}", TaxRate) : string.Format("{0:C}", TaxRate);

        [Display(Name = "Start Date", Description = "Start Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? StartDate { get; set; }

        [Display(Name = "End Date", Description = "End Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? EndDate { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal TaxRate { get; set; }

        [Display(AutoGenerateField = false)]
        public int TaxRateType { get; set; }

        [Display(AutoGenerateField = false)]
        public int TaxRateId { get; set; }

        [Display(AutoGenerateField = false)]
        public int TaxTypeId { get; set; }
    }
}
