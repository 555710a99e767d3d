/*
 * Supplies the RangeBay records for a manual data sync push. PerformManualDataSyncService resolves
 * this export as IBuildDataPushQuery<RangeBay>, lists the result and sends 25 records per message
 * by default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IBuildDataPushQuery<RangeBay>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildRangeBayPushQuery : BusinessServiceBase, IBuildDataPushQuery<RangeBay>
    {
        public IQueryable<RangeBay> BuildPushQuery()
        {
            using (ServiceDataAccessHandle)
            {
                // Filters only on the current StoreId, with no Active condition; ordering by ID
                // fixes the batch order.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<RangeBay>()
                    .Where(r => r.StoreID == StoreId)
                    .OrderBy(r => r.RangeBayID);
            }
        }

        public IQueryable<RangeBay> BuildPushQuery(IList<string> identifierList)
        {
            throw new NotImplementedException();
        }
    }
}
