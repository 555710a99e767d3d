/*
 * Exposes the serial UPC rows of one product as a query that callers can refine further before it
 * runs.
 */
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.SerialUpcServices;
using AxisBaseDataService.Interfaces;

namespace AxisDataService.Implementation.SerialUpcServices
{
    [Export(typeof(ISerialUpcDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SerialUpcDataService : DataServiceBase, ISerialUpcDataService
    {
        public IQueryable<SerialUPC> GetSerialUpcByProductId(long productId)
        {
            // Deferred: the product filter executes only when the caller enumerates the result.
            return DataAccessService.All<SerialUPC>().Where(supc => supc.ProductID == productId);
        }
    }
}
