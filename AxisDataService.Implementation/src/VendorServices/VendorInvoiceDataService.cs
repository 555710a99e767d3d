/*
 * Reads and writes vendor invoices for the current company and store. Saving stores the invoice
 * first, then adds its invoiced items linked to it, with each step saved separately. Updating
 * copies values from a VendorInvoiceModel onto the tracked entity.
 */
using System.Collections.Generic;
using InvoiceStatus = AxisConstantLibrary.InvoiceStatus;
using VALSAVEX.Common.Infrastructure.Resources;
using System.ComponentModel.Composition;
using System.Linq;
using Axis.Shared.Common.Helpers;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisDataService.Interfaces.VendorServices;
using AxisBaseDataService.Implementation;
using System.Data.Entity;
using AxisBusinessService.Model.DataModels;

namespace AxisDataService.Implementation.VendorServices
{
    [Export(typeof(IVendorInvoiceDataService))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class VendorInvoiceDataService : DataServiceBase, IVendorInvoiceDataService
    {
        public VendorInvoice GetFirstSystemVendorInvoice()
        {
            // Invoices without a date are skipped, and the earliest dated active invoice is
            // returned.
            return DataAccessService.All<VendorInvoice>()
                  .Where(t => t.CompanyID == CompanyId && t.StoreID == StoreId && t.Active && t.InvoiceDate != null)
                  .OrderBy(x => x.InvoiceDate).FirstOrDefault();
        }

        public VendorInvoice GetVendorInvoiceByNumber(string invoiceNumber)
        {
            // LINQ First throws InvalidOperationException when no active invoice has this
            // reference number, unlike the FirstOrDefault lookups above.
            return DataAccessService.All<VendorInvoice>()
                .First(t => t.CompanyID == CompanyId && t.StoreID == StoreId && t.Active && t.InvoiceReferenceNumber == invoiceNumber);
        }
        public VendorInvoice GetVendorInvoiceByPurchaseOrder(long purchaseOrderId)
        {
            // Read without change tracking; returns null when the purchase order doesn't exist or
            // has no invoice.
            return DataAccessService.NoTracking<PurchaseOrder>()
                .Where(x => x.PurchaseOrderID == purchaseOrderId)
                .Select(x => x.VendorInvoice).FirstOrDefault();
        }

        public VendorInvoice SaveVendorInvoice(VendorInvoice invoice, List<InvoicedItem> invoicedItems)
        {
            // Every invoice saved here is marked Booked, whatever status it arrived with.
            invoice.InvoiceStatus = (byte)InvoiceStatus.Booked;
            HelperFunctions.SetCommonFields(invoice);
            DataAccessService.Add(invoice);
            // The invoice is saved before any items are added, so it already exists when they are
            // linked to it.
            DataAccessService.SaveChanges();

            invoicedItems.Foreach(ii => ii.VendorInvoice = invoice);
            invoicedItems.Foreach(HelperFunctions.SetCommonFields);
            foreach (var invoicedItem in invoicedItems)
            {
                DataAccessService.Add(invoicedItem);
            }

            DataAccessService.SaveChanges();

            // Load the invoice with its InvoicedItems
            invoice.InvoicedItems = invoicedItems;
            return invoice;
        }

        public void UpdateVendorInvoice(VendorInvoiceModel invoice)
        {
            var vendorInvoice = DataAccessService.GetById<VendorInvoice>(invoice.Id);
            vendorInvoice.UpdateEntity(invoice);
            // No SaveChanges is called here, so the changes stay pending in the data context until
            // a save is made.
            vendorInvoice.UpdateCommonFields();
        }
    }
}
