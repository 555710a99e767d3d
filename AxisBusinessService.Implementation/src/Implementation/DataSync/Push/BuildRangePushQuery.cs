/*
 * Supplies the range push query for the current store, in RangeID order, resolved through MEF by
 * the Range push-query contract.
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
    [Export(typeof(IBuildDataPushQuery<Range>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildRangePushQuery : BusinessServiceBase, IBuildDataPushQuery<Range>
    {
        public IQueryable<Range> BuildPushQuery()
        {
            using (this.ServiceDataAccessHandle)
            {
                // Both conditions must hold. A range is pushed only when it is active and its
                // StoreID equals the inherited StoreId, so inactive ranges and other stores'
                // ranges are left out.
                return this.DataServiceUnitOfWork.DataAccessService.NoTracking<Range>()
                    .Where(r => r.Active && r.StoreID == StoreId)
                    .OrderBy(r => r.RangeID);
            }
        }

        public IQueryable<Range> BuildPushQuery(IList<string> identifierList)
        {
            throw new NotImplementedException();
        }
    }
}
