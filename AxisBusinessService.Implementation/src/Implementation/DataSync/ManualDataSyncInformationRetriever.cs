using System.Collections.Generic;
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.DataSync;
using AxisBusinessService.Model.ManualDataSync;
using AxisConstantLibrary;
using AxisDataService.Interfaces.DataSync;
namespace AxisBusinessService.Implementation.DataSync
{
    [Export(typeof(IRetrieveManualDataSyncInformation)), PartCreationPolicy(CreationPolicy.NonShared)]
    public class ManualDataSyncInformationRetriever : BusinessServiceBase, IRetrieveManualDataSyncInformation
    {
        /// <summary>
        /// Retrieves all data sync types and finds the latest datasynctracking record that was set by store to axis
        /// </summary>
        /// <returns>a list of data sync manual data sync information </returns>
        public IList<ManualDataSyncInformation> GetLastDataSyncInformationForEachDataType()
        {
            // Disposing the handle ends the data access scope opened for this call.
            using (ServiceDataAccessHandle)
            {
                // Returns one entry per data sync type, built from the latest tracking record for
                // each type.
                return ResolveDataService<IManualDataSyncDataService>().GetLastDataSyncInformationForEachDataType();
            }
        }

        /// <summary>
        /// Returns the store's success flag exactly as the data service reports it.
        /// </summary>
        public bool GetStoreSuccessStatus()
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IManualDataSyncDataService>()
                    .GetStoreSuccessStatus();
            }
        }

        /// <summary>
        /// Gets a records per message override based off a application config settings
        /// </summary>
        public int GetRecordsPerMessageOverride(ManualDataSyncType manualDataSyncType)
        {
            // Callers treat zero or a negative result as "no override".
            using (ServiceDataAccessHandle)
            {
                // The data service reads the override from application settings, keyed by the data
                // sync type.
                return ResolveDataService<IManualDataSyncDataService>().GetRecordsPerMessageOverride(manualDataSyncType);
            }
        }
    }
}
