/*
 * Declares a single lookup that returns the serial UPC records of a product as an IQueryable, so
 * callers can filter further.
 */
using System.Linq;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.SerialUpcServices
{
    /// <summary>
    /// Data service contract of SerialUpcDataService.
    /// </summary>
    public interface ISerialUpcDataService : IDataService, IDataServiceInitialize
    {
        IQueryable<SerialUPC> GetSerialUpcByProductId(long productId);
    }
}
