namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Creates or updates the serial tracking of an item.
    /// </summary>
    public interface ISaveSerialTrackBusinessService
    {
    }
}
