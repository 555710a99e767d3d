/*
 * Derives a company's sync status from its stores, which each report their own status; the company
 * status is computed on every read and has no setter.
 */
using System.Collections.Generic;
using System.Linq;
using Axis.Enterprise.Models.Enums;

namespace Axis.Enterprise.Models.DataSync
{
    public class CompanyDataSyncStatus
    {
        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public List<StoreDataSyncStatus> Stores { get; set; }

        public DataSyncStatus Status
        {
            get
            {
                // A null store list yields InActive, but an empty list yields Active, because Any
                // finds no inactive store in it.
                if (Stores != null)
                {
                    // A single inactive store makes the whole company inactive.
                    if (Stores.Any(x => x.Status == DataSyncStatus.InActive))
                    {
                        return DataSyncStatus.InActive;
                    }

                    return DataSyncStatus.Active;
                }

                return DataSyncStatus.InActive;
            }
        }
    }
}
