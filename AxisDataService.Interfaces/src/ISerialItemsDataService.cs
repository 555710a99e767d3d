using System.Collections.Generic;

using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces
{
    /// <summary>
    /// Data service contract of SerialItemsDataService: ids of serial-tracked items.
    /// </summary>
    public interface ISerialItemsDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Returns the ID of every SerialTrack row with no filter applied.
        /// </summary>
        List<long> GetSerialItemsFromFullyReceivedPurchaseOrders();
    }
}
