/*
 * Converts one web-service acknowledgement, a header plus detail lines, into an internal
 * OrderAcknowledgement for the given vendor. ConvertToInternalFormat stores the vendor and opens
 * the unit of work. GenerateZenlaNexAcknowledgement then builds the header, which is null when the
 * duplicate check finds the order already stored, and adds one line per detail that resolves to a
 * product. Every detail passes through GetUpc twice, once in CanAcknowledgeItem and again in
 * CreateProductAcknowledgement, so the lookups, and any catalog auto-add, can repeat.
 * AddAckToZenlaNexAcknowledgement is a separate step, and what it stores is what
 * IsNewAcknowledgement searches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Interfaces.ZenlaNex;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.ZenlaNex;
using AxisBusinessService.Model.Product;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using AxisBusinessService.Model.Requests;
using AxisCommonModel;
using AxisCommonModel.Product;
using AxisDataConversion.Implementation.Common;
using OrderImporter;
using AxisDataConversion.Interfaces.OrderAcknowledgementConversion;
using AxisDataService.Interfaces.Product;

namespace AxisDataConversion.Implementation.OrderAcknowledgementConversion
{
    /// <summary>
    /// Exported under the same name as the web-service ASN converter, but for a different
    /// interface.
    /// </summary>
    [Export(AxisConstantLibrary.ElectronicMethodName.FENVENOR_PURCHASEORDER_WCF, typeof (IOrderAcknowledgementConverterWCF))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FenvenorOrderAcknowledgementConverterWCF : DataConversionBase, IOrderAcknowledgementConverterWCF
    {
        /// <summary>
        /// Set only by ConvertToInternalFormat and read by the cross-reference lookup, the catalog
        /// add and the header. Calling GetUpcByVendorPartNumber before any conversion dereferences
        /// a null vendor.
        /// </summary>
        private Vendor _fenvenorVendor;

        /// <summary>
        /// Returns null for a duplicate acknowledgement rather than an empty one. Callers must
        /// handle that.
        /// </summary>
        public OrderAcknowledgement ConvertToInternalFormat(Acknowledgments acknowledgementResponseAcknowledgement, Vendor vendor)
        {
            using (DataServiceUnitOfWork)
            {
                // Must be assigned before generation starts, because the header and every vendor
                // lookup read it.
                _fenvenorVendor = vendor;
                // Returning inside the using block still disposes the unit of work after the whole
                // result is built.
                return GenerateZenlaNexAcknowledgement(acknowledgementResponseAcknowledgement);
            }
        }

        /// <summary>
        /// Stores the header through the acknowledgement business service, which
        /// IsNewAcknowledgement later queries for duplicates.
        /// </summary>
        public void AddAckToZenlaNexAcknowledgement(Acknowledgments acknowledgementResponseAcknowledgement)
        {
            // Resolved through the service locator, not the unit of work, so this method works
            // outside a conversion.
            var acknowledgementBusinessService = ServiceLocator.GetInstance<IAcknowledgementBusinessService>();
            AckHeader header = acknowledgementResponseAcknowledgement.ackOrderHeader;
            acknowledgementBusinessService.AddUpdateAcknowledgement(header);
        }

        /// <summary>
        /// The duplicate check runs before any detail is touched. A duplicate therefore triggers no
        /// product lookups and no catalog auto-adds.
        /// </summary>
        private OrderAcknowledgement GenerateZenlaNexAcknowledgement(Acknowledgments acknowledgementResponseAcknowledgement)
        {
            OrderAcknowledgement internalOrderAck = CreateOrderAcknowledgement(acknowledgementResponseAcknowledgement);
            //Initiate Header
            if(internalOrderAck == null)
                return null;

            // Details are handled independently. An unresolvable one is only logged, so a result
            // can hold fewer lines than the response.
            foreach (AckDetail ackDetail in acknowledgementResponseAcknowledgement.ackOrderDetail)
            {
                if (CanAcknowledgeItem(ackDetail))
                {
                    ProductAcknowledgement productAcknowledgement = CreateProductAcknowledgement(ackDetail);
                    internalOrderAck.ProductAcknowledgements.Add(productAcknowledgement);
                }
                else
                {
                    // Logs the raw detail UPC, not the resolved one. A null UPC logs as an empty
                    // string.
                    LogManager.WriteLog(LogSeverityEnum.Warning, "Product not in system. Can't acknowledge product UPC :" + ackDetail.UPC);
                }
            }
            return internalOrderAck;
        }

        private bool CanAcknowledgeItem(AckDetail ackDetail)
        {
            string upc = GetUpc(ackDetail);
            // An empty result covers all three failed lookups, including a failed catalog add.
            if (string.IsNullOrEmpty(upc))
            {
                return false;
            }
            IProductDataService productDataService = DataServiceUnitOfWork.ResolveDataService<IProductDataService>();
            return productDataService.GetProductByUPC(upc) != null;
        }

        private ProductAcknowledgement CreateProductAcknowledgement(AckDetail ackDetail)
        {
            // Resolution runs again here. It normally gives the same UPC as the check, but it
            // repeats every lookup.
            var productAcknowledgement = new ProductAcknowledgement { UPC = GetUpc(ackDetail) };
            IProductDataService productDataService = DataServiceUnitOfWork.ResolveDataService<IProductDataService>();
            Product productItem = productDataService.GetProductByUPC(productAcknowledgement.UPC);
            productAcknowledgement.VendorPartNumber = ackDetail.acsItemID;
            // No null check, because CanAcknowledgeItem has already confirmed that a product
            // exists for this UPC.
            productAcknowledgement.ProductID = productItem.ProductID;
            // A missing order or allocated quantity becomes 0.
            productAcknowledgement.QtyOrdered = (ackDetail.orderQty.HasValue ? ackDetail.orderQty.GetValueOrDefault() : 0);
            productAcknowledgement.QtyAllocated = (ackDetail.allocQty.HasValue ? ackDetail.allocQty.GetValueOrDefault() : 0);
            productAcknowledgement.Cost = (decimal) ackDetail.unitPrice;
            productAcknowledgement.ItemDescription = ackDetail.acsItemDesc;
            // The warehouse is copied as sent. The text converter maps its one-character column
            // through ConvertWarehouse instead.
            productAcknowledgement.ShipFrom = ackDetail.shipFromWhse;
            productAcknowledgement.UnitOfMeasure = ackDetail.UOM;
            // Only the ship method is translated; unit of measure and description pass through
            // unchanged.
            productAcknowledgement.ShipVia = ZenlaNexPONumberHelper.ConvertShipMethodToShipVia(ackDetail.shipMthd);
            return productAcknowledgement;
        }

        /// <summary>
        /// Lookup order is direct UPC, then vendor cross-reference, then auto-adding the item from
        /// the vendor catalog. It can create a product as a side effect, and it runs on both the
        /// check and the build steps.
        /// </summary>
        private string GetUpc(AckDetail ackDetail)
        {
            // A null UPC stays null and a whitespace-only one becomes empty. Either skips the
            // direct lookup.
            string upc = ackDetail.UPC?.Trim();
            Product product = null;
            if (!string.IsNullOrEmpty(upc))
            {
                IProductDataService productDataService = DataServiceUnitOfWork.ResolveDataService<IProductDataService>();
                product = productDataService.GetProductByUPC(upc);
            }
            if (product == null)
            {
                // A null vendor part number throws here, before the catalog step is reached.
                upc = GetUpcByVendorPartNumber(ackDetail.acsItemID.Trim());
            }
            if (string.IsNullOrEmpty(upc))
            {
                // Reached only when both the UPC and the cross-reference fail. This is where a new
                // product can be created.
                Product addedProduct = AddProductByVendorCatalog(ackDetail.acsItemID.Trim());
                // A failed catalog add gives an empty UPC, which CanAcknowledgeItem rejects.
                upc = addedProduct?.ProductUPC ?? string.Empty;
            }

            // Here upc is never null: the block above replaces null or empty with a product UPC or
            // string.Empty.
            return upc.Trim();
        }

        private Product AddProductByVendorCatalog(string vendorPartNumber)
        {
            // Creates the product under this conversion's vendor. Its UPC is then used as the
            // line's UPC.
            return ServiceLocator.GetInstance<IProductVendorService>().AutoAddProductFromVendorCatalog(_fenvenorVendor.VendorID, vendorPartNumber);
        }

        /// <summary>
        /// Returns an empty string when there is no cross-reference or the referenced product no
        /// longer exists.
        /// </summary>
        public string GetUpcByVendorPartNumber(string vendorPartNumber)
        {
            string upc = "";
            IProductVendorDataService productVendorService = DataServiceUnitOfWork.ResolveDataService<IProductVendorDataService>();
            ProductVendor productVendorCrossRef = productVendorService.GetProductVendorCrossReference(vendorPartNumber, _fenvenorVendor.VendorID, false);
            if (productVendorCrossRef != null)
            {
                IProductDataService productService = DataServiceUnitOfWork.ResolveDataService<IProductDataService>();
                Product productItem = productService.GetProductById(productVendorCrossRef.ProductID);
                if (productItem != null)
                {
                    upc = productItem.ProductUPC;
                }
            }
            return upc.Trim();
        }

        private OrderAcknowledgement CreateOrderAcknowledgement(Acknowledgments acknowledgments)
        {
            // Duplicate guard: a known order number or PO number means no new acknowledgement is
            // produced.
            if(!IsNewAcknowledgement(acknowledgments))
                return null;
            // A missing orderPlaced is passed to IntToDate as 0, and a null result falls back to
            // the current time.
            return new OrderAcknowledgement
                {
                    CustomerNumber = acknowledgments.ackOrderHeader.acsAcctID,
                    ShipToStore = acknowledgments.ackOrderHeader.acsShipID,
                    OrderDate = DateUtilities.IntToDate((acknowledgments.ackOrderHeader.orderPlaced.HasValue ? acknowledgments.ackOrderHeader.orderPlaced.GetValueOrDefault() : 0)) ?? DateTime.Now,
                    PONumber = acknowledgments.ackOrderHeader.PONumber,
                    VendorID = _fenvenorVendor.VendorID
                };
        }

        /// <summary>
        /// Returns false as soon as either lookup finds a stored acknowledgement. Otherwise it
        /// returns true.
        /// </summary>
        private bool IsNewAcknowledgement(Acknowledgments acknowledgment)
        {
            var acknowledgementBusinessService = ServiceLocator.GetInstance<IAcknowledgementBusinessService>();
            AckHeader header = acknowledgment.ackOrderHeader;
            //it is possible to have either a ZenlaNexNumber or a PurchaseOrderNumber so we to check both.

            //first check order number
            if (header.acsOrder > 0)
            {
                // Scoped by order number, ship-to and account, with the PO number blank. The same
                // order number under another account therefore doesn't count.
                var request = new AcknowledgementRequestModel
                {
                    FenveNorOrderNumber = header.acsOrder.ToString(),
                    PurchaseOrderNumber = string.Empty,
                    ShipToId = header.shipToId,
                    AccountId = header.acsAcctID
                };

                // The results are materialized so that Any runs on a list rather than on a
                // deferred query.
                var ackList = acknowledgementBusinessService.GetAcknowledgements(request).ToList();

                if (ackList.Any())
                {
                    return false;
                }
            }


            //second check the PO number
            var PONumberRequest = new AcknowledgementRequestModel
            {
                PurchaseOrderNumber = header.PONumber
            };

            // This check runs even when acsOrder is zero or negative. In that case it is the only
            // duplicate check.
            var PONumbersList = acknowledgementBusinessService.GetAcknowledgements(PONumberRequest).ToList();

            if (PONumbersList.Any())
            {
                return false;
            }


            // True only when neither the order-number search nor the PO-number search matched.
            return true;

        }
    }
}
