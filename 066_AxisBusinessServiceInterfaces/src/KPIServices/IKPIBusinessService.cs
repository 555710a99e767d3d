namespace AxisBusinessService.Interfaces.KPIServices
{
    /// <summary>
    /// The store's key performance figures.
    /// </summary>
    public interface IKPIBusinessService
    {
    }
}
