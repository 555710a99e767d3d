namespace AxisBaseDataService.Interfaces
{
    /// <summary>
    /// A data service that is handed the data access it works on after it is resolved, so that
    /// services resolved together share one context.
    /// </summary>
    public interface IDataServiceInitialize
    {
        void Initialize(IDataAccessService dataAccessService);
    }
}
