/*
 * Carries one store's sync state; CompanyDataSyncStatus reads each store's Status to decide
 * whether the whole company is inactive.
 */
using System;
using Axis.Enterprise.Models.Enums;

namespace Axis.Enterprise.Models.DataSync
{
    public class StoreDataSyncStatus
    {
        public string StoreName { get; set; }

        public DataSyncStatus Status { get; set; }

        public DateTime? LastActiveDateTime { get; set; }

        public int StoreId { get; set; }

        public string StoreKey { get; set; }

        public string EndpointName { get; set; }
    }
}
