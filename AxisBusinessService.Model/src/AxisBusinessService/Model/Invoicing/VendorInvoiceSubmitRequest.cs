/*
 * Request that carries one vendor invoice model and a list of invoice item product views in a
 * single payload.
 */
namespace AxisBusinessService.Model.Invoicing
{
    using System.Collections.Generic;
    using AxisBusinessService.Model.DataModels;
    using AxisCommonModel.Views;

    public class VendorInvoiceSubmitRequest
    {
        public VendorInvoiceModel VendorInvoiceModel { get; set; }
        public IList<InvoiceItemProductInfoView> InvoiceItemProductViewItems { get; set; }
    }
}
