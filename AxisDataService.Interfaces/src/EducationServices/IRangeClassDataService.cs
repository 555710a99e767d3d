/*
 * Finds a range class reservation, a class definition or a class type by the Guid data sync key
 * given for each one.
 */
using System;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.EducationServices
{
    /// <summary>
    /// Data service contract of RangeClassDataService.
    /// </summary>
    public interface IRangeClassDataService : IDataService, IDataServiceInitialize
    {
        RangeClassReservation GetClassReservationByDataSyncKey(Guid reservationKey);

        RangeClassDefinition GetClassDefinitionByDataSyncKey(Guid classDefinitionKey);

        RangeClassType GetClassTypeByDataSyncKey(Guid classTypeKey);
    }
}
