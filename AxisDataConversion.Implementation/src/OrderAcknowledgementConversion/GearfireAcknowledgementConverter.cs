/*
 * Turns a distributor acknowledgement result into one OrderAcknowledgement per distributor order,
 * each with its own vendor, order number and ship method. Header vendor ids come from each order's
 * resolved Vendor. Lines are resolved against the Gearfire vendor passed in: a vendor
 * cross-reference search runs first, falling back to auto-adding the item from that vendor's
 * catalog. Lines that still fail are logged as errors and left out, while a missing PO number or
 * unresolved order vendor throws and discards the whole batch. The product service comes in
 * through the importing constructor and the catalog service through the service locator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Logging;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.GearfireApi;
using AxisBusinessService.Model.Requests;
using AxisCommonModel;
using AxisCommonModel.Product;
using AxisDataConversion.Implementation.Common;
using AxisDataConversion.Interfaces.OrderAcknowledgementConversion;

namespace AxisDataConversion.Implementation.OrderAcknowledgementConversion
{
    /// <summary>
    /// Exported by type only. NonShared gives each import its own instance.
    /// </summary>
    [Export(typeof(IGearfireAcknowledgementConverter))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GearfireAcknowledgementConverter : DataConversionBase, IGearfireAcknowledgementConverter
    {
        private readonly IProductBusinessService _productBusinessService;

        /// <summary>
        /// MEF supplies the product business service when it creates the part.
        /// </summary>
        [ImportingConstructor]
        public GearfireAcknowledgementConverter(IProductBusinessService productBusinessService)
        {
            _productBusinessService = productBusinessService;
        }

        /// <summary>
        /// Returns one acknowledgement per distributor order. A missing PO number, or an order with
        /// no resolved vendor, aborts the whole batch.
        /// </summary>
        public List<OrderAcknowledgement> ConvertToInternalFormat(GearfireGetAcknowledgementResult distributorOrder, Vendor gearfireVendor)
        {
            // Checked before any order is read, so an invalid result produces nothing.
            if (string.IsNullOrEmpty(distributorOrder.AxisOrderNumber))
                throw new Exception("ConvertToInternalFormat requires a purchase order number.");

            var orderAcknowledgements = new List<OrderAcknowledgement>();
            foreach (var order in distributorOrder.Orders)
            {
                var vendor = order.Vendor;
                // An exception here discards acknowledgements already built for earlier orders in
                // the batch.
                if (vendor == null)
                {
                    throw new Exception($"Vendor: {order.DistributorWarehouse}, from P/O {distributorOrder.AxisOrderNumber}, not found in system.");
                }
                // A missing order date falls back to today's date, not the current time.
                orderAcknowledgements.Add(new OrderAcknowledgement
                {
                    OrderDate = distributorOrder.DateOrdered ?? DateTime.Today,
                    VendorID = vendor.VendorId,
                    PONumber = distributorOrder.AxisOrderNumber,
                    VendorOrderNumber = order.VendorOrderNumber,
                    ProductAcknowledgements = GenerateGearfireAcknowledgements(order.OrderDetails, gearfireVendor.VendorID, order.ShippingMethod),
                });
            }
            return orderAcknowledgements;
        }

        /// <summary>
        /// The order's shipping method is copied onto every line. The vendor id is always the
        /// Gearfire vendor's, never the order vendor's.
        /// </summary>
        private List<ProductAcknowledgement> GenerateGearfireAcknowledgements(IEnumerable<GearfireDistributorOrderDetail> orderDetails, int vendorId, string shipVia)
        {
            List<ProductAcknowledgement> acknowledgements = new List<ProductAcknowledgement>();
            foreach (var orderDetail in orderDetails)
            {
                // The numeric product id doubles as the vendor part number: id 12345 is searched
                // as "12345".
                var product = GetProduct(orderDetail.GearfireProductId, vendorId);
                if(product != null)
                {
                    // The single shipped Quantity fills both ordered and allocated. Cost and item
                    // status are copied as sent.
                    acknowledgements.Add(new ProductAcknowledgement
                    {
                        VendorPartNumber = orderDetail.GearfireProductId.ToString(),
                        Cost = orderDetail.Cost,
                        QtyAllocated = orderDetail.Quantity,
                        QtyOrdered = orderDetail.Quantity,
                        ProductID = product.ProductId,
                        UPC = product.UPC,
                        ShipVia = shipVia,
                        ItemStatus = orderDetail.ItemStatus
                    });

                    LogManager.WriteLog(LoggingKey.ZenlaNexExport, LogSeverityEnum.Information,
                        $"Gearfire Check Order: Receiving UPC {product.UPC}");
                }
                else
                {
                    LogManager.WriteLog(LoggingKey.ZenlaNexExport, LogSeverityEnum.Error,
                        $"Gearfire Check Order: Product not in system. Cannot Acknowledge Gearfire Product: {orderDetail.GearfireProductId}");
                }
            }
            return acknowledgements;
        }

        /// <summary>
        /// Returns null only when both the cross-reference search and the catalog add return
        /// nothing.
        /// </summary>
        private ProductModel GetProduct(int orderDetailGearfireProductId, int vendorId)
        {
            // Searches the vendor cross-reference with ExcludeActive set, and auto-adds the item
            // from the catalog if the search finds nothing.
            return _productBusinessService.GetProductByProductVendor(new ProductSearchRequest(orderDetailGearfireProductId.ToString(), ProductSearchOptions.SearchByVendorNumber, vendorId) { ExcludeActive = true })
                        ?? AddProductByVendorCatalog(orderDetailGearfireProductId.ToString(), vendorId);
        }

        private ProductModel AddProductByVendorCatalog(string vendorPartNumber, int vendorId)
        {
            // The vendor service returns the new product entity; only its id and UPC are read here.
            var product = ServiceLocator.GetInstance<IProductVendorService>().AutoAddProductFromVendorCatalog(vendorId, vendorPartNumber);
            // Only the id and UPC are carried into the model. A failed add gives null, and the
            // line is logged and skipped.
            return product == null ? null : new ProductModel { ProductId = product.ProductID, UPC = product.ProductUPC };
        }
    }
}
