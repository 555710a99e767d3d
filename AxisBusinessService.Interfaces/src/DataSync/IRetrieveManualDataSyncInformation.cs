using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.ManualDataSync;
using AxisConstantLibrary;

namespace AxisBusinessService.Interfaces.DataSync
{
    /// <summary>
    /// Reads the manual data sync settings and history.
    /// </summary>
    public interface IRetrieveManualDataSyncInformation : IBusinessService
    {
        /// <summary>
        /// The configured number of records per message of a type; 0 or less when none is set.
        /// </summary>
        int GetRecordsPerMessageOverride(ManualDataSyncType manualDataSyncType);

        /// <summary>
        /// Retrieves all data sync types and finds the latest datasynctracking record that was set by store to axis
        /// </summary>
        IList<ManualDataSyncInformation> GetLastDataSyncInformationForEachDataType();

        bool GetStoreSuccessStatus();
    }
}
