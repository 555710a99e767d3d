using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisCommonModel.Views;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.InvoicingServices
{
    /// <summary>
    /// Data service contract of InvoicingDataService: invoice items, child invoices, delete.
    /// </summary>
    public interface IInvoicingDataService : IDataService, IDataServiceInitialize
    {
        IList<long> GetAllPurchaseOrdersByVendorInvoiceId(long vendorInvoiceId);

        /// <summary>
        /// Fetches list of itemproducttype with invoice data for a given VendorInvoiceId.
        /// </summary>
        /// <param name="vendorInvoiceId"></param>
        /// <returns></returns>
        List<InvoiceItemProductInfoView> GetInvoicedItemsByVendorInvoiceId(long vendorInvoiceId);

        void DeleteInvoicedItemsByID(long invoicedItemId);

        List<InvoicedItem> GetInvoicedItemsByVendorInvoiceId(long vendorInvoiceId, long productId);

        /// <summary>
        /// The vendor invoice with its invoiced items, or null.
        /// </summary>
        AxisBusinessService.Model.DataModels.VendorInvoiceModel GetVendorInvoiceById(long vendorInvoiceId);

        List<VendorInvoice> GetChildInvoices(long vendorInvoiceId);

        InvoiceItemProductInfoView GetInvoicedItemByItemId(long itemId);

        /// <summary>
        /// The store's active vendor invoices that match the request, without their items.
        /// </summary>
        List<AxisBusinessService.Model.DataModels.VendorInvoiceModel> GetVendorInvoiceList(AxisBusinessService.Model.Requests.VendorInvoiceRequest request);
    }
}
