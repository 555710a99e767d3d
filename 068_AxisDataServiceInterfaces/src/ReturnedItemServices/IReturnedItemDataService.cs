using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces.ReturnedItemServices
{
    /// <summary>
    /// Data service contract of ReturnedItemDataService.
    /// </summary>
    public interface IReturnedItemDataService : IDataService, IDataServiceInitialize
    {
    }
}
