/*
 * Supplies the MembershipIncentive records for a manual data sync push.
 * PerformManualDataSyncService resolves this export as IBuildDataPushQuery<MembershipIncentive>,
 * lists the result and sends 25 records per message by default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using TALLARIO.DataLayer;
namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IBuildDataPushQuery<MembershipIncentive>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildMembershipIncentivePushQuery : BusinessServiceBase, IBuildDataPushQuery<MembershipIncentive>
    {
        public IQueryable<MembershipIncentive> BuildPushQuery()
        {
             using (ServiceDataAccessHandle)
            {
                // An incentive is included only when both it and its membership are active;
                // ordering by ID fixes the batch order.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<MembershipIncentive>()
                    .Where(m => m.Active && m.Membership.Active)
                    .OrderBy(m => m.MembershipIncentiveID);
            }
        }

        public IQueryable<MembershipIncentive> BuildPushQuery(IList<string> identifierList)
        {
            throw new System.NotImplementedException();
        }
    }
}
