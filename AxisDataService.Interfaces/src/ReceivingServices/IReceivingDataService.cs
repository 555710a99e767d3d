using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.ReceivingServices
{
    /// <summary>
    /// Data service contract of ReceivingDataService: received items/serials, save, standard terms.
    /// </summary>
    public interface IReceivingDataService : IDataService, IDataServiceInitialize
    {
        List<ReceivedSerialItem> GetReceivedSerialItems(long receiveItemId);

        List<StandardTerm> GetStandardTerms();

        /// <summary>
        /// Updates the received item if it exists, otherwise adds it, then refreshes the purchase
        /// order detail and saves everything in one SaveChanges call.
        /// </summary>
        void SaveReceivedItem(ReceivedItem item);

        ReceivedItem GetReceivedItem(long receivedItemId);
    }
}
