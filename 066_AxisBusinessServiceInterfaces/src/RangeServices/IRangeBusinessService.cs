namespace AxisBusinessService.Interfaces.RangeServices
{
    /// <summary>
    /// Ranges, lanes, reservations and rental firearms.
    /// </summary>
    public interface IRangeBusinessService
    {
    }
}
