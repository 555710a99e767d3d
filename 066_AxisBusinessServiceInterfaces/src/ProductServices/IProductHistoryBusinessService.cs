namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// A product's history: holds, work orders, special orders, layaways, sales, orders and
    /// receiving.
    /// </summary>
    public interface IProductHistoryBusinessService
    {
    }
}
