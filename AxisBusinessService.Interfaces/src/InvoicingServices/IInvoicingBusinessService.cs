using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;
using AxisCommonModel.Views;

namespace AxisBusinessService.Interfaces.InvoicingServices
{
    /// <summary>
    /// Vendor invoices and their invoiced items.
    /// </summary>
    public interface IInvoicingBusinessService : IBusinessService
    {
        VendorInvoiceModel GetVendorInvoiceById(long vendorInvoiceId);

        /// <summary>
        /// The invoice the purchase order's items were invoiced on.
        /// </summary>
        VendorInvoiceModel GetVendorInvoiceFromPurchaseOrder(long PurchaseOrderID);

        List<InvoiceItemProductInfoView> GetInvoicedItemsByVendorInvoiceId(long vendorInvoiceId);

        /// <summary>
        /// Saves the invoice and returns its id.
        /// </summary>
        long SaveVendorInvoice(VendorInvoiceModel vendorInvoiceModel);

        /// <summary>
        /// Creates the invoiced items of the purchase order's details.
        /// </summary>
        List<PurchaseOrderDetailModel> CreateInvoiceItemForPurchaseOrder(long purchaseOrderId);

        void UpdatePurchaseOrderDetailWithInvoicedItem(PurchaseOrderDetailModel purchaseOrderDetailModel);

        void UpdatePurchaseOrderDetailsWithInvoicedItems(IList<PurchaseOrderDetailModel> purchaseOrderDetails, IList<InvoiceItemModel> invoicedItems);

        VendorInvoiceModel GetNewVendorInvoice(long vendorId, AxisConstantLibrary.InvoiceType invoiceType);

        void DeleteVendorInvoice(long vendorInvoiceId);

        List<VendorInvoiceModel> GetVendorInvoiceList(VendorInvoiceRequest request);

        VendorInvoiceModel GetVendorInvoiceByPurchaseOrder(long purchaseOrderId);

        void AddInvoicedItem(PurchaseOrderDetailModel purchaseOrderDetail, VendorInvoiceModel invoiceModel);

        void SplitPurchaseOrderDetailsWithSerialItemsByCost(long PurchaseOrderDetailID, IList<ReceivedSerialItemModel> invoicedItems);
    }
}
