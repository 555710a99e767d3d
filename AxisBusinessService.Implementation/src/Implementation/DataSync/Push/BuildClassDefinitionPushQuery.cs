/*
 * Supplies the RangeClassDefinition records for a manual data sync push.
 * PerformManualDataSyncService resolves this export as IBuildDataPushQuery<RangeClassDefinition>,
 * lists the query result and slices it into messages, one record each by default.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    using System.ComponentModel.Composition;

    [Export(typeof(IBuildDataPushQuery<RangeClassDefinition>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildClassDefinitionPushQuery : BusinessServiceBase, IBuildDataPushQuery<RangeClassDefinition>
    {
        public IQueryable<RangeClassDefinition> BuildPushQuery()
        {
            using (ServiceDataAccessHandle)
            {
                // Keeps only active definitions; ordering by ID fixes which records fall into each
                // numbered message.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<RangeClassDefinition>()
                    .Where(cd => cd.Active)
                    .OrderBy(cd => cd.RangeClassDefinitionID);
            }
        }

        public IQueryable<RangeClassDefinition> BuildPushQuery(IList<string> identifierList)
        {
            throw new System.NotImplementedException();
        }
    }
}
