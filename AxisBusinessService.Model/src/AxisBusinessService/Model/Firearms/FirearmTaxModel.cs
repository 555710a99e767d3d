/*
 * One firearm tax row whose displayed rate is formatted according to its rate type, with the raw
 * rate and IDs hidden.
 */
namespace AxisBusinessService.Model.Firearms
{
  using System.ComponentModel.DataAnnotations;
  using AxisCommonModel.Attributes;
  using AxisConstantLibrary.Enums;

  public class FirearmTaxModel
  {
    [Display(Name = "Tax Type", Description = "Tax Type")]
    public string TaxType { get; set; }

    [Display(Name = "Tax Description", Description = "Tax Description")]
    [ColumnGeneration(Width = 300)]
    public string TaxDescription { get; set; }

    [Display(Name = "Tax Rate", Description = "Tax Rate")]
    public string TaxRateString
    {
      get
      {
        // Percent rates use P5, which multiplies by 100, so 0.0825 shows as 8.25000% in en-US. Any
        // other type shows as currency, so 0.5 shows as $0.50.
        if (TaxRateType == (int)TaxRateTypeEnum.Percent)
          return TaxRate.ToString("P5");

        return TaxRate.ToString("C");
      }
    }

    [Display(AutoGenerateField = false)]
    public decimal TaxRate { get; set; }

    [Display(AutoGenerateField = false)]
    public int TaxRateType { get; set; }

    [Display(AutoGenerateField = false)]
    public int FirearmTaxId { get; set; }

    [Display(AutoGenerateField = false)]
    public int TaxTypeId { get; set; }
  }
}
