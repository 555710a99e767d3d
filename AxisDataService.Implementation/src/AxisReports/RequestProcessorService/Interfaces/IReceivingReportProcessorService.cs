using AxisReports.Model.Receiving;

namespace AxisReports.RequestProcessorService.Interfaces
{
    /// <summary>
    /// Loads the receiving report models for invoice and purchase order printouts.
    /// </summary>
    public interface IReceivingReportProcessorService
    {
        /// <summary>
        /// Gets the invoice report of a receiving session.
        /// </summary>
        ReceivingReportModel GetInvoiceReport(long receivingSessionId);

        /// <summary>
        /// Gets the purchase order report of a purchase order session.
        /// </summary>
        ReceivingReportModel GetPurchaseOrderReport(long purchaseOrderSessionId);
    }
}
