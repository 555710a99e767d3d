namespace AxisBusinessService.Interfaces.SerialTrackServices
{
    /// <summary>
    /// Serial number tracking of serialized products.
    /// </summary>
    public interface ISerialTrackBusinessService
    {
    }
}
