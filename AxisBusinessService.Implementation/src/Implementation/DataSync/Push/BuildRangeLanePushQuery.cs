/*
 * Supplies the range lane push query: the lanes belonging to the current store, in RangeLaneID
 * order, resolved through MEF by entity type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;

using AxisBusinessService.Interfaces.DataSync.Push;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IBuildDataPushQuery<RangeLane>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildRangeLanePushQuery : BusinessServiceBase, IBuildDataPushQuery<RangeLane>
    {
        public IQueryable<RangeLane> BuildPushQuery()
        {
            using (this.ServiceDataAccessHandle)
            {
                // Unlike the range query, no active-flag filter is applied, so every lane whose
                // StoreID equals the StoreId inherited from the service base is included.
                return this.DataServiceUnitOfWork.DataAccessService.NoTracking<RangeLane>()
                    .Where(r => r.StoreID == StoreId)
                    .OrderBy(r => r.RangeLaneID);
            }
        }

        public IQueryable<RangeLane> BuildPushQuery(IList<string> identifierList)
        {
            throw new NotImplementedException();
        }
    }
}
