namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Exports the products with their attributes.
    /// </summary>
    public interface IProductExportService
    {
    }
}
