namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Imports bound book records of firearms received and disposed.
    /// </summary>
    public interface IBoundBookImportService
    {
    }
}
