namespace AxisBusinessService.Interfaces.TaxServices
{
    /// <summary>
    /// The tax exempt categories.
    /// </summary>
    public interface ITaxExemptCategoryBusinessService
    {
    }
}
