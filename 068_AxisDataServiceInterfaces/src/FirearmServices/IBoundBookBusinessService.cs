namespace AxisDataService.Interfaces.FirearmServices
{
    /// <summary>
    /// Tells whether products are recorded in the firearm bound book.
    /// </summary>
    public interface IBoundBookBusinessService
    {
    }
}
