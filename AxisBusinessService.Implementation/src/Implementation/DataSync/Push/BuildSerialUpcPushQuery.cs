/*
 * Supplies the query of active serial UPC records to push, with no store filter, exported through
 * MEF for the SerialUPC contract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

using TALLARIO.DataLayer;

using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;

using AxisBusinessService.Interfaces.DataSync.Push;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IBuildDataPushQuery<SerialUPC>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildSerialUpcPushQuery : BusinessServiceBase, IBuildDataPushQuery<SerialUPC>
    {
        public IQueryable<SerialUPC> BuildPushQuery()
        {
            using (this.ServiceDataAccessHandle)
            {
                // Ordering is by ProductID, so records that share a product come out together, but
                // this query sets no order among them.
                return this.DataServiceUnitOfWork.DataAccessService.NoTracking<SerialUPC>().Where(supc => supc.Active).OrderBy(supc => supc.ProductID);
            }
        }

        public IQueryable<SerialUPC> BuildPushQuery(IList<string> identifierList)
        {
            throw new NotImplementedException();
        }
    }
}
