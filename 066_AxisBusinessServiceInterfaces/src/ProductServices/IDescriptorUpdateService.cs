namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Adds the attribute descriptors a vendor catalog brings.
    /// </summary>
    public interface IDescriptorUpdateService
    {
    }
}
