/*
 * Builds one vendor invoice with a single invoiced line through a purchase order, saves it, then
 * asks the invoice report provider for that invoice and checks the store name, header fields and
 * item row it produces. Rows are written in their own database context and the provider reads them
 * back through the store's locator, so the save must finish first.
 */
using System;
using AxisReports.DataProvider.Receiving;
using AxisReports.Interfaces;
using AxisReports.Model.GeneralParameters;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// AxisDataService.Implementation's invoice report provider, as the report viewer resolves it by name, given a
    /// vendor invoice's id: the store's name, the invoice's header and its invoiced items, through
    /// AxisDataService.Implementation's report processors.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class InvoiceReportTests
    {
        private readonly StoreDatabase _store;

        public InvoiceReportTests(StoreDatabase store)
        {
            _store = store;
            // Prepares the store's locator, which the report provider is resolved from below.
            store.UseLocator();
        }

        [Fact]
        public void TheInvoiceIsHeadedByItsVendorAndListsItsItems()
        {
            long invoiceId;
            using (var db = new TALLARIOEntities())
            {
                var vendor = db.Vendors.Add(new Vendor { VendorName = "Report Arms", VendorTerms = "Net 30" }.InStore(_store));
                var invoice = new VendorInvoice { Vendor = vendor, InvoiceReferenceNumber = "INV-88", InvoiceDueDate = new DateTime(2024, 4, 4), InvoiceAmount = 350m }.InStore(_store);
                var order = new PurchaseOrder
                {
                    Vendor = vendor,
                    VendorInvoice = invoice,
                    PurchaseOrderNumber = "PO-88",
                    PurchaseOrderDate = new DateTime(2024, 3, 1),
                    ShipDate = new DateTime(2024, 3, 1),
                    LastDateReceived = new DateTime(2024, 3, 5),
                    EmployeeID = _store.Clerk.EmployeeID,
                    ShipToStoreID = _store.InstalledStore.CompanyStoreID
                }.InStore(_store);
                // The invoiced item ties this detail to the invoice, which is how the report finds
                // the line from the invoice's id.
                order.PurchaseOrderDetails.Add(new PurchaseOrderDetail
                {
                    Product = StoreRows.Product(_store, "RPT-SCOPE", 300m, 180m),
                    QtyOrdered = 2,
                    QtyReceived = 2,
                    InvoicedItem = new InvoicedItem { VendorInvoice = invoice, QtyInvoiced = 2, InvoiceCost = 175m }.InStore(_store)
                }.InStore(_store));
                // Adding the order also adds the vendor, invoice, detail and invoiced item that it
                // references.
                db.PurchaseOrders.Add(order);
                db.SaveChanges();
                // The invoice's id is read only after SaveChanges, once the database has assigned
                // it.
                invoiceId = invoice.VendorInvoiceID;
            }

            // The provider is resolved by its registered name, and the cast reaches its StoreName
            // and ReceivingReportModel.
            var provider = (InvoiceReportDataProvider)_store.Locator.GetInstance<IAxisReportDataProvider>("InvoiceReportDataProvider");
            provider.Initialization(new IntegerReportParameter(invoiceId));

            var report = provider.ReceivingReportModel;
            Assert.Equal("Main Street", provider.StoreName);
            // The report's Date, 03/05/2024, is the order's LastDateReceived, while DueDate is the
            // invoice's InvoiceDueDate.
            Assert.Equal("Report Arms INV-88 03/05/2024 04/04/2024", string.Join(" ", report.VendorName, report.InvoiceNumber, report.Date, report.DueDate));
            var item = Assert.Single(report.ItemDetails);
            // Unit cost is the InvoiceCost of 175, not the product's prices of 300 or 180, and
            // extended cost is 2 × 175 = 350.00.
            Assert.Equal("RPT-SCOPE PO-88 2 175.00 350.00",
                string.Join(" ", item.UPC, item.PurchaseOrderNumber, item.QtyInvoiced, item.UnitCost.ToString("0.00"), item.ExtendedCost.ToString("0.00")));
        }
    }
}
