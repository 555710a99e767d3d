/*
 * Supplies the RangeClassReservation records for a manual data sync push.
 * PerformManualDataSyncService resolves this export as IBuildDataPushQuery<RangeClassReservation>,
 * lists the query result and slices it into messages of five records by default.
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

    [Export(typeof(IBuildDataPushQuery<RangeClassReservation>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildClassReservationPushQuery : BusinessServiceBase, IBuildDataPushQuery<RangeClassReservation>
    {
        public IQueryable<RangeClassReservation> BuildPushQuery()
        {
            using (ServiceDataAccessHandle)
            {
                // Keeps only active reservations; ordering by ID fixes which records fall into
                // each numbered message.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<RangeClassReservation>()
                    .Where(cr => cr.Active)
                    .OrderBy(cr => cr.RangeClassReservationID);
            }
        }

        public IQueryable<RangeClassReservation> BuildPushQuery(IList<string> identifierList)
        {
            throw new System.NotImplementedException();
        }
    }
}
