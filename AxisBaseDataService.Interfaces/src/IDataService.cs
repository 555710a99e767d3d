namespace AxisBaseDataService.Interfaces
{
    /// <summary>
    /// Marks a data service: a class that reads and writes entities through an IDataAccessService.
    /// </summary>
    public interface IDataService
    {
    }
}
