/*
 * Declares lookups and inserts for NICS e-check credentials and logs. Create is overloaded by
 * entity type, and Commit is a separate parameterless call, so adding an entity and committing are
 * distinct steps on the service.
 */
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Firearms;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.FirearmServices
{
    /// <summary>
    /// Data service contract of NicsECheckDataService: NICS e-check credentials/logs.
    /// </summary>
    public interface INicsECheckDataService : IDataService, IDataServiceInitialize
    {
        NicsECheckCredential GetNicsECheckCredential(int id);

        NicsECheckCredential GetActiveNicsECheckCredential();

        /// <summary>
        /// Log ids are long, while credential ids are int.
        /// </summary>
        NicsECheckLog GetNicsECheckLog(long id);

        /// <summary>
        /// Logs are filtered through a single request model rather than separate parameters.
        /// </summary>
        IEnumerable<NicsECheckLog> GetMany(NicsECheckLogRequestModel request);

        void Create(NicsECheckCredential entity);

        void Create(NicsECheckLog entity);

        void Commit();
    }
}
