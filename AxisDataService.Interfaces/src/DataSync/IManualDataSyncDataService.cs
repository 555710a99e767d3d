/*
 * Gives manual data sync bookkeeping: the latest sync information for each data type, the sync id
 * for a data type, a store success flag, and a per-type override of records per message.
 */
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.ManualDataSync;
using AxisConstantLibrary;

namespace AxisDataService.Interfaces.DataSync
{
    /// <summary>
    /// Data service contract of ManualDataSyncDataService: multi-store manual-sync status/ids/override.
    /// </summary>
    public interface IManualDataSyncDataService : IDataService, IDataServiceInitialize
    {
        IList<ManualDataSyncInformation> GetLastDataSyncInformationForEachDataType();

        /// <summary>
        /// This member takes the data type as a plain int, while GetRecordsPerMessageOverride takes
        /// the ManualDataSyncType enum.
        /// </summary>
        int GetManualDataSyncIdByDataType(int dataType);

        bool GetStoreSuccessStatus();

        int GetRecordsPerMessageOverride(ManualDataSyncType manualDataSyncType);
    }
}
