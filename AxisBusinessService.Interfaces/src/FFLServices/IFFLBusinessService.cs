using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.FFLServices
{
    /// <summary>
    /// The store's federal firearms licence.
    /// </summary>
    public interface IFFLBusinessService : IBusinessService
    {
        /// <summary>
        /// The licence in force.
        /// </summary>
        FFLModel GetCurrentFFL();
    }
}
