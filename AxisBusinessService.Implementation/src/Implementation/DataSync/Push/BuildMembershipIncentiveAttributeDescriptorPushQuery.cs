/*
 * Supplies the MembershipIncentiveAttributeDescriptor records for a manual data sync push.
 * PerformManualDataSyncService resolves this export as
 * IBuildDataPushQuery<MembershipIncentiveAttributeDescriptor>, lists the result and sends five
 * records per message by default.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using TALLARIO.DataLayer;
namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IBuildDataPushQuery<MembershipIncentiveAttributeDescriptor>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildMembershipIncentiveAttributeDescriptorPushQuery : BusinessServiceBase, IBuildDataPushQuery<MembershipIncentiveAttributeDescriptor>
    {
        public IQueryable<MembershipIncentiveAttributeDescriptor> BuildPushQuery()
        {
             using (ServiceDataAccessHandle)
            {
                // A descriptor is included only when it, its incentive and that incentive's
                // membership are all active; ordering by ID fixes the batch order.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<MembershipIncentiveAttributeDescriptor>()
                    .Where(m => m.Active && m.MembershipIncentive.Active && m.MembershipIncentive.Membership.Active)
                    .OrderBy(m => m.MembershipIncentiveAttributeDescriptorID);
            }
        }

        public IQueryable<MembershipIncentiveAttributeDescriptor> BuildPushQuery(IList<string> identifierList)
        {
            throw new System.NotImplementedException();
        }
    }
}
