namespace AxisBusinessService.Interfaces.PriceServices
{
    /// <summary>
    /// The products' prices per price type.
    /// </summary>
    public interface IProductPriceBusinessService
    {
    }
}
