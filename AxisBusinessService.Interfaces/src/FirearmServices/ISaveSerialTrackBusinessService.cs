using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Creates or updates the serial tracking of an item.
    /// </summary>
    public interface ISaveSerialTrackBusinessService
    {
        long SaveSerialTrack(SerialTrackModel serialTrack);
    }
}
