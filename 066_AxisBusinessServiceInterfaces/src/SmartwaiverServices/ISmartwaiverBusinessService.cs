namespace AxisBusinessService.Interfaces.SmartwaiverServices
{
    /// <summary>
    /// Finds customers' signed waivers through the waiver web service.
    /// </summary>
    public interface ISmartwaiverBusinessService
    {
    }
}
