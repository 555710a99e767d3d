/*
 * Converts a vendor ASN object into the internal OrderASN. The interface method stores the vendor,
 * builds the header from the ASN header, then walks every carton item in order. Each item's UPC is
 * taken from the carton's own UPC, or from the vendor's part-number cross-reference when that UPC
 * matches no product. Items whose resolved UPC matches a product become ProductASN lines; the
 * others are logged as warnings and skipped. All lookups go through the unit of work that the
 * conversion call disposes when it returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.Requests;
using AxisCommonModel;
using AxisDataConversion.Implementation.Common;
using OrderImporter;
using AxisDataConversion.Interfaces.OrderASNConversion;
using AxisDataService.Interfaces.Product;

namespace AxisDataConversion.Implementation.OrderASNConversion
{
    /// <summary>
    /// NonShared makes the container create a new instance for each import, so the _vendor state
    /// set during one conversion is not shared with other consumers.
    /// </summary>
    [Export(AxisConstantLibrary.ElectronicMethodName.FENVENOR_PURCHASEORDER_WCF, typeof (IOrderASNConverterWCF))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FenvenorOrderASNConverterWCF : DataConversionBase, IOrderASNConverterWCF
    {
        private Vendor _vendor;

        #region IOrderASNConvert<ASN> Members

        OrderASN IOrderASNConverterWCF.ConvertToInternalFormat(ASN asn, Vendor vendor)
        {
            using (DataServiceUnitOfWork)
            {
                // This must be set before any lookup, because GetUPCByVendorPartNumber reads
                // _vendor.VendorID.
                _vendor = vendor;
                return GenerateZenlaNexASN(asn);
            }
        }

        #endregion

        private OrderASN GenerateZenlaNexASN(ASN asn)
        {
            OrderASN internalOrderASN = CreateOrderASN(asn);
            //Initiate Header first
            foreach (ASNCartons cartons in asn.ASNCartons)
            {
                //Loop into cartons item
                foreach (ASNCartonItem cartonItem in cartons.ASNCtnContents)
                {
                    // The UPC is resolved again here and in CreatProductASN, so each accepted item
                    // costs several product queries.
                    if (CanAddItem(cartonItem))
                    {
                        ProductASN productASN = CreatProductASN(cartonItem);
                        if (productASN != null)
                        {
                            internalOrderASN.ProductASNs.Add(productASN);
                        }
                    }
                    else
                    {
                        // acsItemID and acsItemDesc are trimmed here, so a null in either of
                        // them throws instead of logging.
                        LogManager.WriteLog(LogSeverityEnum.Warning, string.Format("Product not in system. Can't add product UPC : {0}, Vendor Part Number: {1}, Description: {2}", cartonItem.UPC?.Trim(), cartonItem.acsItemID.Trim(), cartonItem.acsItemDesc.Trim()));
                    }
                }
            }

            return internalOrderASN;
        }

        private bool CanAddItem(ASNCartonItem asnCartonItem)
        {
            // An empty value means neither the carton UPC nor the vendor cross-reference produced
            // a UPC.
            string upc = GetUPC(asnCartonItem);
            if (string.IsNullOrEmpty(upc))
            {
                return false;
            }
            IProductDataService productDataService = DataServiceUnitOfWork.ResolveDataService<IProductDataService>();

            return productDataService.GetProductByUPC(upc) != null;
        }

        private ProductASN CreatProductASN(ASNCartonItem asnCartonItem)
        {
            // The UPC may come from the vendor cross-reference rather than the carton, so it can
            // differ from asnCartonItem.UPC.
            ProductASN productASN = new ProductASN {UPC = GetUPC(asnCartonItem)};
            if (!string.IsNullOrEmpty(productASN.UPC))
            {
                IProductDataService productDataService = DataServiceUnitOfWork.ResolveDataService<IProductDataService>();
                Product productByUPC = productDataService.GetProductByUPC(productASN.UPC);
                productASN.VendorPartNumber = asnCartonItem.acsItemID;
                // This is only called after CanAddItem has returned true, which confirmed that a
                // product exists for this same UPC.
                productASN.ProductID = productByUPC.ProductID;
                // A missing ship quantity becomes 0, and the same shipped quantity fills both the
                // ordered and the allocated quantity.
                productASN.QtyOrdered = (asnCartonItem.shipQty.HasValue ? asnCartonItem.shipQty.GetValueOrDefault() : 0);
                productASN.QtyAllocated = (asnCartonItem.shipQty.HasValue ? asnCartonItem.shipQty.GetValueOrDefault() : 0);
                productASN.Cost = (decimal) asnCartonItem.acsItemPrice;
                productASN.ItemDescription = asnCartonItem.acsItemDesc;
            }
            else
            {
                return null;
            }

            return productASN;
        }

        private string GetUPC(ASNCartonItem asnCartonItem)
        {
            string upc = asnCartonItem.UPC?.Trim();
            Product product = null;
            if (!string.IsNullOrEmpty(upc))
            {
                IProductDataService productDataService = DataServiceUnitOfWork.ResolveDataService<IProductDataService>();
                product = productDataService.GetProductByUPC(upc);
            }
            // This branch is reached both when the carton UPC is blank and when it matches no
            // product, so the vendor part number is used instead.
            if (product == null)
            {

                upc = GetUPCByVendorPartNumber(asnCartonItem.acsItemID.Trim());
            }

            return upc.Trim();
        }

        /// <summary>
        /// Returns an empty string when the vendor has no cross-reference for the part number or
        /// the referenced product is not found; otherwise it returns the product's own UPC,
        /// trimmed. The lookup is scoped to the current vendor, so ConvertToInternalFormat must
        /// have set _vendor first.
        /// </summary>
        public string GetUPCByVendorPartNumber(string vendorPartNumber)
        {
            string upc = "";
            IProductVendorDataService productVendorService = DataServiceUnitOfWork.ResolveDataService<IProductVendorDataService>();
            ProductVendor productVendorCrossRef = productVendorService.GetProductVendorCrossReference(vendorPartNumber, _vendor.VendorID, false);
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

        private OrderASN CreateOrderASN(ASN asn)
        {
            // Header fields come only from ASNHeader. The ship date falls back to the current time
            // when the dashed-date conversion returns null, and the order date is always one day
            // before now. The vendor order number joins the order and back-order numbers and pads
            // the back order to two digits: order 12345 with back order 1 gives 12345-01. PONumber
            // is taken from the second ship-to address line, while the header's own PONumber goes
            // to ZenlaNexPONumber and into the acknowledgement PO number.
            return new OrderASN
                {
                    CustomerNumber = asn.ASNHeader.acsAcctID,
                    ShipToStore = asn.ASNHeader.acsShipID,
                    ShipDateTime = DateUtilities.DateStringWithDashesToDateTime(asn.ASNHeader.shipDate) ?? DateTime.Now,
                    OrderDate = DateTime.Now.AddDays(-1),
                    PONumber = asn.ASNHeader.shpToAdr2,
                    VendorID = _vendor.VendorID,
                    VendorOrderNumber = string.Format("{0}-{1}", asn.ASNHeader.acsOrder, asn.ASNHeader.acsBckOrd.ToString().Trim().PadLeft(2, '0')),
                    ShipVia = ZenlaNexPONumberHelper.ConvertShipMethodToShipVia(asn.ASNHeader.shipMthd),
                    AckPurchaseOrderNumber = ZenlaNexPONumberHelper.BuildZenlaNexPONumber(asn.ASNHeader.PONumber, asn.ASNHeader.shipWhse, asn.ASNHeader.shipMthd), //For acknowledge which is an indentifier of who ackknowledge the Orders
                    ZenlaNexPONumber = asn.ASNHeader.PONumber
                };
        }
    }
}
