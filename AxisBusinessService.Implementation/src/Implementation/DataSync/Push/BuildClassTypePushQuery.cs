/*
 * Supplies the RangeClassType records for a manual data sync push. PerformManualDataSyncService
 * resolves this export as IBuildDataPushQuery<RangeClassType>, lists the query result and slices
 * it into messages, one record each by default.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using TALLARIO.DataLayer;
namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IBuildDataPushQuery<RangeClassType>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildClassTypePushQuery : BusinessServiceBase, IBuildDataPushQuery<RangeClassType>
    {
        public IQueryable<RangeClassType> BuildPushQuery()
        {
            using (ServiceDataAccessHandle)
            {
                // Keeps only active class types; ordering by ID fixes which records fall into each
                // numbered message.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<RangeClassType>() 
                                                              .Where(ct => ct.Active)
                                                              .OrderBy(ct => ct.RangeClassTypeID);
            }
        } 

        public IQueryable<RangeClassType> BuildPushQuery(IList<string> identifierList)
        {
            throw new System.NotImplementedException();
        }
    }
}
