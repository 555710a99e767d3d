/*
 * Supplies the SalesOrder records for a manual data sync push. PerformManualDataSyncService
 * resolves this export as IBuildDataPushQuery<SalesOrder>, lists the result and sends one order
 * per message by default.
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
    [Export(typeof(IBuildDataPushQuery<SalesOrder>)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildSalesOrderPushQuery : BusinessServiceBase, IBuildDataPushQuery<SalesOrder>
    {
        public IQueryable<SalesOrder> BuildPushQuery()
        {
            using (ServiceDataAccessHandle)
            {
                // Keeps every active sales order, with no store filter; ordering by ID fixes the
                // message order.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<SalesOrder>()
                    .Where(so => so.Active)
                    .OrderBy(so => so.SalesOrderID);
            }
        }

        public IQueryable<SalesOrder> BuildPushQuery(IList<string> identifierList)
        {
            throw new System.NotImplementedException();
        }
    }
}
