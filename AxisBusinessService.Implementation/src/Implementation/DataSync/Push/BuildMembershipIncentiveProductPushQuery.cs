/*
 * Supplies the MembershipIncentiveProduct records for a manual data sync push.
 * PerformManualDataSyncService resolves this export as
 * IBuildDataPushQuery<MembershipIncentiveProduct>, lists the result and sends five records per
 * message by default.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using TALLARIO.DataLayer;
namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IBuildDataPushQuery<MembershipIncentiveProduct>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildMembershipIncentiveProductPushQuery : BusinessServiceBase, IBuildDataPushQuery<MembershipIncentiveProduct>
    {
        public IQueryable<MembershipIncentiveProduct> BuildPushQuery()
        {
            using (ServiceDataAccessHandle)
            {
                // A row is included only when it, its incentive and that incentive's membership
                // are all active; ordering by ID fixes the batch order.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<MembershipIncentiveProduct>()
                    .Where(m => m.Active && m.MembershipIncentive.Active && m.MembershipIncentive.Membership.Active)
                    .OrderBy(m => m.MembershipIncentiveProductID);
            }
        }

        public IQueryable<MembershipIncentiveProduct> BuildPushQuery(IList<string> identifierList)
        {
            throw new System.NotImplementedException();
        }
    }
}
