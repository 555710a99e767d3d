namespace AxisBusinessService.Interfaces.IdentificationTypeServices
{
    /// <summary>
    /// The identification documents a customer can show.
    /// </summary>
    public interface IIdentificationTypeBusinessService
    {
    }
}
