namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// The NICS E-Check credentials and log.
    /// </summary>
    public interface INicsECheckBusinessService
    {
    }
}
