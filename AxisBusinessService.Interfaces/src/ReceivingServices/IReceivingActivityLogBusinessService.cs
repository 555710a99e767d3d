/*
 * Declares the receiving activity log contract: finding, saving, updating and removing log
 * entries, and listing a purchase order's logs.
 */
using System.Linq;
using AxisBusinessService.Model.ReceivingModels;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ReceivingServices
{
    /// <summary>
    /// The receiving activity log.
    /// </summary>
    public interface IReceivingActivityLogBusinessService
    {
        /// <summary>
        /// All three keys are nullable, so callers may pass null for any of them.
        /// </summary>
        ReceivingActivityLogModel GetLog(long? invoiceId, long? purchaseOrderId, int? employeeId);

        long SaveActivityLog(ReceivingActivityLogModel model);

        void RemoveActivityLog(ReceivingActivityLogModel model);

        bool RemoveActivityLogById(long id);

        void UpdateLog(ReceivingActivityLogModel log);

        /// <summary>
        /// Because the result is an IQueryable, callers can add filters before it is enumerated.
        /// </summary>
        IQueryable<ReceivingActivityLog> GetAllLogsForPurchaseOrder(long id);
    }
}
