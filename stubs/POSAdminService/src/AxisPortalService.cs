/*
 * Stand-in for the bulletin portal's WCF service (contract IAxisPortalService in POSAdminServiceClient), which is not
 * in the tree: it answers the bulletins of its data file that were updated after the date it is asked with, all of them
 * when none is given, oldest first.
 */
using System.Linq;
using System.ServiceModel;
using POSAdminServiceClient.AxisPortalService;

namespace POSAdmin.Host
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AxisPortalService : IAxisPortalService
    {
        private readonly POSAdminData _data;

        public AxisPortalService(POSAdminData data)
        {
            _data = data;
        }

        public CheckForBulletinsResponse CheckForBulletins(CheckForBulletinsRequest request)
        {
            var lastUpdated = request?.LastUpdated;
            return new CheckForBulletinsResponse
            {
                Bulletins = _data.Bulletins
                    .Where(b => lastUpdated == null || b.LastUpdated > lastUpdated.Value)
                    .OrderBy(b => b.LastUpdated)
                    .ToArray()
            };
        }
    }
}
