using AxisBaseDataService.Interfaces;

namespace AxisBaseBusinessService.Interfaces
{
    /// <summary>
    /// A business service, which works through a unit of work it may share with the service that
    /// resolved it.
    /// </summary>
    public interface IBusinessService
    {
        /// <summary>
        /// Makes the service work on the caller's unit of work, which the caller keeps and disposes.
        /// </summary>
        void SetSharedDataContext(IDataServiceUnitOfWork dataServiceUnitOfWork);

        /// <summary>
        /// When false the service leaves saving its changes to its caller.
        /// </summary>
        void SetSaveChangeFlag(bool flag);
    }
}
