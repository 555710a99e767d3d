using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.FirearmServices
{
    /// <summary>
    /// Data service contract of FFLDataService: current FFL/id.
    /// </summary>
    public interface IFFLDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Returns the ID of the most recently activated active licence for this company and store.
        /// Returns 0 when there is none.
        /// </summary>
        int GetCurrentFFLID();

        /// <summary>
        /// Uses the same selection as GetCurrentFFLID but returns the whole entity. Returns null
        /// when no active licence exists.
        /// </summary>
        FFL GetCurrentFFL();
    }
}
