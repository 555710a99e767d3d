using AxisBaseDataService.Interfaces;
using AxisBusinessService.Accounting.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.Accounting
{
    /// <summary>
    /// Data service contract of AccountPayablePostingDataService: AP posting by id; resolves IAccountingDataService.
    /// </summary>
    public interface IAccountPayablePostingDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Gets the AP posting by identifier.
        /// </summary>
        /// <param name="vendorInvoiceID">The vendor invoice identifier.</param>
        /// <param name="salesOrderID">The sales order identifier.</param>
        /// <returns>AP posting by identifier</returns>
        ApPosting GetAPPostingByID(long? vendorInvoiceID, long? salesOrderID, IAccountingService AccountingService);
    }
}
