/*
 * Returns the SerialTrackID values of SerialTrack rows as a list, read through the
 * DataAccessService inherited from DataServiceBase.
 */
using System.Collections.Generic;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces;
using System.ComponentModel.Composition;
using System.Data.Entity;
using AxisCommonModel.Product;
using AxisBaseDataService.Interfaces;
using Axis.Shared.Common.Helpers;
namespace AxisDataService.Implementation
{
    class SerialItemsDataService : DataServiceBase, ISerialItemsDataService
    {
        /// <summary>
        /// The query has no Where, so every SerialTrack row's ID is returned, and the list is empty
        /// only when there are no such rows.
        /// </summary>
        public List<long> GetSerialItemsFromFullyReceivedPurchaseOrders()
        {
            return DataAccessService.NoTracking<SerialTrack>()
                                    .Include("ReceivedSerialItem")
                                    .Select(s => s.SerialTrackID)
                                    .ToList();
        }
    }
}
