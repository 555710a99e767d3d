/*
 * Reads manual data-sync configuration and its tracking history through the inherited
 * DataAccessService. Each MultiStoreDataSync row describes one data type, and its
 * MultiStoreDataSyncTracking rows record individual sync attempts. The methods summarize the
 * newest attempt per type, look up a row's ID or its per-message record override, or check whether
 * store data has ever synced successfully. They share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using FenveNor.Services.Core;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.ManualDataSync;
using AxisConstantLibrary;
using AxisConstantLibrary.Enums;
using AxisDataService.Interfaces.DataSync;

namespace AxisDataService.Implementation.DataSync
{
    /// <summary>
    /// MEF exports this class under IManualDataSyncDataService, and NonShared gives each import its
    /// own instance.
    /// </summary>
    [Export(typeof(IManualDataSyncDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ManualDataSyncDataService : DataServiceBase, IManualDataSyncDataService
    {

        /// <summary>
        /// Builds one entry per MultiStoreDataSync row, inactive rows included, from the tracking
        /// row with the latest UpdateDateTime. A row with no tracking gets null dates and
        /// NotStarted, and so does a tracking row whose SyncStatus is null.
        /// </summary>
        public IList<ManualDataSyncInformation> GetLastDataSyncInformationForEachDataType()
        {
            return DataAccessService.All<MultiStoreDataSync>()
                .Select(md => new
                              {
                                  md,
                                  syncTrackInfo = md.MultiStoreDataSyncTrackings
                                                    .Where(m => m.MultiStoreDataSyncID == md.MultiStoreDataSyncID)
                                                    .OrderByDescending(m => m.UpdateDateTime)
                                                    .FirstOrDefault()
                              })
                .Select(
                    mdi =>
                    new ManualDataSyncInformation
                    {
                        DataType = mdi.md.DataType,
                        Description = mdi.md.Description,
                        DateStarted = mdi.syncTrackInfo != null
                                        ? mdi.syncTrackInfo.DateStarted
                                        : default(DateTime?),
                        DateCompleted = mdi.syncTrackInfo != null
                                            ? mdi.syncTrackInfo.DateCompleted
                                            : default(DateTime?),
                        SyncStatus = (mdi.syncTrackInfo != null && mdi.syncTrackInfo.SyncStatus != null)
                                         ? (ManualDataSyncStatus)mdi.syncTrackInfo.SyncStatus
                                         : ManualDataSyncStatus.NotStarted,
                        ErrorMessage = mdi.syncTrackInfo.ErrorMessage
                    })
                .ToList();
        }

        /// <summary>
        /// Only active rows count, and First throws when no active row has the given data type.
        /// </summary>
        public int GetManualDataSyncIdByDataType(int dataType)
        {
            return DataAccessService.All<MultiStoreDataSync>()
                .Where(md => md.DataType == dataType && md.Active)
                .Select(m => m.MultiStoreDataSyncID)
                .First();
        }

        /// <summary>
        /// True if any tracking attempt for the store-data row succeeded, not only the newest one;
        /// false when there is no such row.
        /// </summary>
        public bool GetStoreSuccessStatus()
        {
            // Takes the first StoreData record whether or not it is active.
            var multiStoreDataSync = DataAccessService.NoTracking<MultiStoreDataSync>()
                                             .FirstOrDefault(m => m.DataType == (int)ManualDataSyncType.StoreData);

            if (multiStoreDataSync != null)
            {
                return DataAccessService.NoTracking<MultiStoreDataSyncTracking>()
                                .Any(t => t.MultiStoreDataSyncID == multiStoreDataSync.MultiStoreDataSyncID && (int)t.SyncStatus == (int)ManualDataSyncStatus.Success);
            }
            return false;
        }

        /// <summary>
        /// Returns the active row's override, or 0 when no active row matches or its override is
        /// null; an override of 500 returns 500.
        /// </summary>
        public int GetRecordsPerMessageOverride(ManualDataSyncType manualDataSyncType)
        {
            var manualDataSync = DataAccessService.All<MultiStoreDataSync>().FirstOrDefault(md => md.DataType == (int)manualDataSyncType && md.Active);

            return (manualDataSync?.RecordsPerMessageOverride != null) ? (int)manualDataSync?.RecordsPerMessageOverride : 0;
        }

    }
}
