/*
 * Supplies the ClosedDay records for a manual data sync push, resolved by
 * PerformManualDataSyncService as IBuildDataPushQuery<ClosedDay>, which sends them 25 per message
 * by default.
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
    [Export(typeof(IBuildDataPushQuery<ClosedDay>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildClosedDayPushQuery : BusinessServiceBase, IBuildDataPushQuery<ClosedDay>
    {
        public IQueryable<ClosedDay> BuildPushQuery()
        {
            using (ServiceDataAccessHandle)
            {
                // Keeps active closed days of the current StoreId dated today or later;
                // DateTime.Today is midnight, so a day dated today is included. Ordering by date
                // sets the batch order.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<ClosedDay>()
                    .Where(cd => cd.Active && cd.StoreID == StoreId && cd.ClosedDate >= DateTime.Today)
                    .OrderBy(cd => cd.ClosedDate);
            }
        }

        public IQueryable<ClosedDay> BuildPushQuery(IList<string> identifierList)
        {
            throw new System.NotImplementedException();
        }
    }
}
