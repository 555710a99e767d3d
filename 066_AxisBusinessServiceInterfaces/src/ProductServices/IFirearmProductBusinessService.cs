namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Firearm products and their user-defined UPCs.
    /// </summary>
    public interface IFirearmProductBusinessService
    {
    }
}
