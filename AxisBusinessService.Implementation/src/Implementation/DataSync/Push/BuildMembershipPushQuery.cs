/*
 * Supplies the Membership records for a manual data sync push. PerformManualDataSyncService
 * resolves this export as IBuildDataPushQuery<Membership>, lists the result and sends five records
 * per message by default.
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
    [Export(typeof(IBuildDataPushQuery<Membership>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildMembershipPushQuery : BusinessServiceBase, IBuildDataPushQuery<Membership>
    {
        public IQueryable<Membership> BuildPushQuery()
        {
             using (ServiceDataAccessHandle)
            {
                // Keeps only active memberships; ordering by ID fixes which records fall into each
                // numbered message.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<Membership>()
                    .Where(m => m.Active)
                    .OrderBy(m => m.MembershipID);
            }
        }

        public IQueryable<Membership> BuildPushQuery(IList<string> identifierList)
        {
            throw new System.NotImplementedException();
        }
    }
}
