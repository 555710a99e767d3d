using AxisBusinessService.Model.Enums;

namespace AxisBusinessService.Interfaces.CentralizeData
{
    /// <summary>
    /// Sends the store's data to the central database's queues.
    /// </summary>
    public interface ICentralizeDataBusinessService
    {
        /// <summary>
        /// Sends the records of the type changed since the last run.
        /// </summary>
        void CentralizeData(CentralizeDataTypeEnum type = CentralizeDataTypeEnum.All);
    }
}
