/*
 * Links one received serial item to its received item, along with a firearm inventory record and a
 * serial-track record.
 */
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Model.ReceivingModels
{
    public class SaveReceivingSerialItemRequest
    {
        public long ReceivedSerialItemId { get; set; }
        public long ReceivedItemId { get; set; }
        public FirearmInventoryModel FirearmInventory { get; set; }
        public SerialTrackModel SerialTrack { get; set; }
    }
}
