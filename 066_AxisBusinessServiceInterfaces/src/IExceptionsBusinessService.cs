namespace AxisBusinessService.Interfaces
{
    /// <summary>
    /// The exceptions the program logged.
    /// </summary>
    public interface IExceptionsBusinessService
    {
    }
}
