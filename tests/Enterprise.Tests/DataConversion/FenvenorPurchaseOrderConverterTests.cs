/*
 * Saves a vendor and a product linked by a product-vendor row, builds a purchase order in memory,
 * and converts it to the FTP file line with the converter resolved by name. It checks that the
 * cost field holds the quoted cost with two implied decimals.
 */
using System;
using AxisDataConversion.Interfaces.PurchaseOrderConversion;
using Enterprise.Tests.BusinessServices;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.DataConversion
{
    /// <summary>
    /// AxisDataConversion.Implementation's fixed-width purchase order file for the FTP submit route, resolved by the
    /// electronic method's name as AxisBusinessService.Implementation's FTP submit does, with the vendor
    /// cross-reference read from the store database.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class FenvenorPurchaseOrderConverterTests
    {
        private readonly StoreDatabase _store;

        public FenvenorPurchaseOrderConverterTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void TheCostFieldCarriesTheQuotedCostWithTwoImpliedDecimals()
        {
            Vendor vendor;
            Product product;
            using (var db = new TALLARIOEntities())
            {
                vendor = db.Vendors.Add(new Vendor { VendorName = "FenveNor FTP", VendorTerms = "Net 30", CustomerNumber = "123" }.InStore(_store));
                // The product's own cost is 11, but the cost in the file must come from the
                // product-vendor row's QuotedCost of 12.5.
                product = db.Products.Add(StoreRows.Product(_store, "076543210987", 20m, 11m));
                db.ProductVendors.Add(new ProductVendor { Vendor = vendor, Product = product, VendorPartNumber = "AB-100", QuotedCost = 12.5m, PackageQuantity = 6 }.InStore(_store));
                db.SaveChanges();
            }
            // The order is built in memory and never saved. The converter receives it directly.
            var order = new PurchaseOrder { Vendor = vendor, VendorID = vendor.VendorID, PurchaseOrderNumber = "PO-8001", PurchaseOrderDate = new DateTime(2024, 3, 15), ShipVia = "UPS" };
            order.PurchaseOrderDetails.Add(new PurchaseOrderDetail { ProductID = product.ProductID, Product = product, UPC = product.ProductUPC, QtyOrdered = 2 });

            var line = _store.Locator.GetInstance<IPurchaseOrderEntityConverter>("FenvenorPurchaseOrderFTP").ConvertToExternalFormat(order);

            // 12.5 with two implied decimals is 1250, zero-padded to nine characters as
            // "000001250". The field starts at zero-based index 55.
            Assert.Equal("000001250", line.Substring(55, 9));
        }
    }
}
