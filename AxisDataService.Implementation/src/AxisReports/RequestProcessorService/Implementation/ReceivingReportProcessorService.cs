using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Interfaces.ReceivingServices;
using AxisDataService.Interfaces.InvoicingServices;
using AxisReports.Model.Receiving;
using AxisReports.RequestProcessorService.Interfaces;
using AxisReports.Translators;

namespace AxisReports.RequestProcessorService.Implementation
{
    /// <summary>
    /// Loads the receiving reports: a vendor invoice with its invoiced items, read through the data
    /// services, and a purchase order with its received items, built by the receiving business
    /// service.
    /// </summary>
    [Export(typeof(IReceivingReportProcessorService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReceivingReportProcessorService : IReceivingReportProcessorService
    {
        private readonly IDataServiceUnitOfWork _dataServiceUnitOfWork;
        private readonly IReceivingBusinessService _receivingBusinessService;

        [ImportingConstructor]
        public ReceivingReportProcessorService(IDataServiceUnitOfWork dataServiceUnitOfWork, IReceivingBusinessService receivingBusinessService)
        {
            _dataServiceUnitOfWork = dataServiceUnitOfWork;
            _receivingBusinessService = receivingBusinessService;
        }

        /// <summary>
        /// The header is the vendor invoice with its vendor's name, dated the last day its purchase
        /// orders were received, as the invoice list shows it; one item row per active invoiced
        /// item of the invoice and of its child invoices.
        /// </summary>
        public ReceivingReportModel GetInvoiceReport(long receivingSessionId)
        {
            var vendorInvoice = _dataServiceUnitOfWork.DataAccessService.GetById<VendorInvoice>(receivingSessionId);
            var vendorInvoiceModel = vendorInvoice.ConvertToModel(false);
            vendorInvoiceModel.VendorName = vendorInvoice.Vendor.VendorName;
            vendorInvoiceModel.LastReceivedDate = vendorInvoice.PurchaseOrder.Max(po => po.LastDateReceived);

            var report = vendorInvoiceModel.ToReportModel();
            report.ItemDetails = _dataServiceUnitOfWork.ResolveDataService<IInvoicingDataService>()
                .GetInvoicedItemsByVendorInvoiceId(receivingSessionId)
                .Select(item => item.ToReportModel())
                .ToList();
            return report;
        }

        public ReceivingReportModel GetPurchaseOrderReport(long purchaseOrderSessionId)
        {
            return _receivingBusinessService.GetPurchaseOrdrerReportModel(purchaseOrderSessionId);
        }
    }
}
