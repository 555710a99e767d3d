/*
 * Supplies the MembershipMember records for a manual data sync push. PerformManualDataSyncService
 * resolves this export as IBuildDataPushQuery<MembershipMember>, lists the result and sends five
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
    [Export(typeof(IBuildDataPushQuery<MembershipMember>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildMembershipMemberPushQuery : BusinessServiceBase, IBuildDataPushQuery<MembershipMember>
    {
        public IQueryable<MembershipMember> BuildPushQuery()
        {
            using (ServiceDataAccessHandle)
            {
                // Needs an active membership and customer, and when PrimaryMemberID is set, the
                // customer reached through MembershipMember2 must be active too. There is no
                // Active check on the member row itself.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<MembershipMember>()
                    .Where(m => m.Membership.Active && m.Customer.Active && (m.PrimaryMemberID == null || m.MembershipMember2.Customer.Active))
                    .OrderBy(m => m.MembershipMemberID);
            }
        }

        public IQueryable<MembershipMember> BuildPushQuery(IList<string> identifierList)
        {
            throw new System.NotImplementedException();
        }
    }
}
