/*
 * Lists, saves and fetches NICS E-Check log entries and the credentials used for checks. Saving a
 * log returns its id, while saving credentials returns nothing. Credentials are read back either
 * by id or as the active set.
 */
using System.Collections.Generic;
using AxisBusinessService.Model.Firearms;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// The NICS E-Check credentials and log.
    /// </summary>
    public interface INicsECheckBusinessService
    {
        IEnumerable<NicsECheckLogModel> GetNicsECheckLogs(NicsECheckLogRequestModel request);

        long AddUpdateNicsECheckLogs(NicsECheckLogModel model);

        NicsECheckLogModel GetNicsECheckLogModel(long id);

        void AddUpdateNicsECheckCredentials(NicsECheckCredentialModel model);

        NicsECheckCredentialModel GetNicsECheckCredential(int id);

        NicsECheckCredentialModel GetActiveNicsECheckCredential();
    }
}
