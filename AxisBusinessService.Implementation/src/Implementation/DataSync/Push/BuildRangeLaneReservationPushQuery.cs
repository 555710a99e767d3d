/*
 * Supplies the RangeLaneReservation records for a manual data sync push.
 * PerformManualDataSyncService resolves this export as IBuildDataPushQuery<RangeLaneReservation>,
 * lists the result and sends 25 records per message by default.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.DataSync.Push;
using TALLARIO.DataLayer;
using System;
namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IBuildDataPushQuery<RangeLaneReservation>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildRangeLaneReservationPushQuery : BusinessServiceBase, IBuildDataPushQuery<RangeLaneReservation>
    {
        public IQueryable<RangeLaneReservation> BuildPushQuery()
        {
             using (ServiceDataAccessHandle)
            {
                // Keeps active reservations of the current StoreId whose RSVDTStamp is not before
                // DateTime.Now. Unlike closed days, which compare with midnight, a reservation
                // earlier today is excluded.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<RangeLaneReservation>()
                    .Where(rlr => rlr.Active && rlr.StoreID == StoreId && rlr.RSVDTStamp >= DateTime.Now)
                    .OrderBy(rlr => rlr.RangeLaneReservationID);
            }
        }

        public IQueryable<RangeLaneReservation> BuildPushQuery(IList<string> identifierList)
        {
            throw new System.NotImplementedException();
        }
    }
}
