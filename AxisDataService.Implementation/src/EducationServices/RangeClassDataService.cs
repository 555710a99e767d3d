/*
 * Finds a range class reservation, class definition or class type by its DataSyncKey through
 * DataAccessService. Each lookup returns null when no row has the key. No ordering is applied, so
 * if several rows share a key, the one returned is whichever the query yields first.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisDataService.Interfaces.EducationServices;

namespace AxisDataService.Implementation.EducationServices
{
    [Export(typeof(IRangeClassDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RangeClassDataService : DataServiceBase, IRangeClassDataService
    {
        #region Implementation of IRangeClassDataService

        public RangeClassReservation GetClassReservationByDataSyncKey(Guid reservationKey)
        {
            // The key is compared for equality only, and no company or store filter is applied
            // here.
            return DataAccessService.All<RangeClassReservation>().FirstOrDefault(x => x.DataSyncKey == reservationKey);
        }

        public RangeClassDefinition GetClassDefinitionByDataSyncKey(Guid classDefinitionKey)
        {
            return DataAccessService.All<RangeClassDefinition>().FirstOrDefault(x => x.DataSyncKey == classDefinitionKey);
        }

        public RangeClassType GetClassTypeByDataSyncKey(Guid classTypeKey)
        {
            return DataAccessService.All<RangeClassType>().FirstOrDefault(x => x.DataSyncKey == classTypeKey);
        }
        #endregion
    }
}
