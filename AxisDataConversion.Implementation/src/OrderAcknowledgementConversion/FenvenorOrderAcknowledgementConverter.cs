/*
 * Converts a vendor acknowledgement made of fixed-width text lines into the internal
 * OrderAcknowledgement. The conversion call stores the vendor, splits the text into lines and
 * builds the order header from the first line. It then turns every line, the first one included,
 * into a product acknowledgement when its UPC resolves to a known product, and logs and skips the
 * rest. Each line's UPC comes from its UPC column, or from the vendor's part-number
 * cross-reference when that column matches no product. Fields sit at fixed character offsets, so
 * every line must be at least 137 characters long.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Logging;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.Requests;
using AxisCommonModel;
using AxisDataConversion.Implementation.Common;
using AxisDataConversion.Interfaces.OrderAcknowledgementConversion;
using AxisDataService.Interfaces.Product;

namespace AxisDataConversion.Implementation.OrderAcknowledgementConversion
{
    [Export(AxisConstantLibrary.ElectronicMethodName.FENVENOR_ACKNOWLEDGEMENT_FTP, typeof (IOrderAcknowledgementConverter))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FenvenorOrderAcknowledgementConverter : DataConversionBase, IOrderAcknowledgementConverter
    {
        /// <summary>
        /// This is a deferred LINQ query over the split lines, so it is evaluated again each time
        /// it is enumerated: once by First and once by the loop.
        /// </summary>
        private IEnumerable<string> _externalAcknowledgements;
        private Vendor _vendor;

        #region IOrderAcknowledgementConversion

        OrderAcknowledgement IOrderAcknowledgementConverter.ConvertToInternalFormat(string data, Vendor vendor)
        {
            using (DataServiceUnitOfWork)
            {
                _vendor = vendor;
                SplitExternalData(data);
                return GenerateAcknowledgement();
            }
        }

        #endregion

        private void SplitExternalData(string data)
        {
            // Splitting on each newline character separately with RemoveEmptyEntries drops blank
            // lines and the empty entries a CR LF pair would otherwise produce.
            _externalAcknowledgements = data.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(a => a.TrimEnd('\r'));
        }
        
        private OrderAcknowledgement GenerateAcknowledgement()
        {
            // Input that is empty or made only of newlines leaves no lines, and First then throws
            // InvalidOperationException.
            OrderAcknowledgement internalOrderAck = CreateOrderAcknowledgement(_externalAcknowledgements.First());
            foreach (string externalAck in _externalAcknowledgements)
            {
                if (CanAcknowledgeItem(externalAck))
                {
                    ProductAcknowledgement productAcknowledgement = CreatProductAcknowledgement(externalAck);
                    internalOrderAck.ProductAcknowledgements.Add(productAcknowledgement);
                }
                else
                {
                    // GetUPC is run again for the log, so it shows the cross-referenced UPC if one
                    // was found, or an empty string when neither lookup found one.
                    LogManager.WriteLog(LogSeverityEnum.Warning, "Product not in system. Can't acknowledge product UPC: " + GetUPC(externalAck));
                }
            }
            return internalOrderAck;
        }

        private bool CanAcknowledgeItem(string externalAck)
        {
            string upc = GetUPC(externalAck);

            IProductDataService productDataService = DataServiceUnitOfWork.ResolveDataService<IProductDataService>();
            return productDataService.GetProductByUPC(upc) != null;
        }

        private ProductAcknowledgement CreatProductAcknowledgement(string externalAck)
        {
            ProductAcknowledgement productAcknowledgement = new ProductAcknowledgement {UPC = GetUPC(externalAck)};
            IProductDataService productDataService = DataServiceUnitOfWork.ResolveDataService<IProductDataService>();
            Product productItem = productDataService.GetProductByUPC(productAcknowledgement.UPC);
            // Offsets 12 to 17 hold the date as yyMMdd, and the two-digit year is read as 20yy.
            string year = externalAck.Substring(12, 2);
            string month = externalAck.Substring(14, 2);
            string day = externalAck.Substring(16, 2);
            productAcknowledgement.PurchaseOrderDate = new DateTime(int.Parse("20"+year), int.Parse(month), int.Parse(day));
            productAcknowledgement.VendorPartNumber = externalAck.Substring(18, 15).Trim();
            // productItem is only non-null here because CanAcknowledgeItem already ran for the
            // same UPC.
            productAcknowledgement.ProductID = productItem.ProductID;
            // Quantities are nine-character integer fields at offsets 44 and 53; int.Parse accepts
            // leading zeros and surrounding spaces but throws on an all-blank field.
            productAcknowledgement.QtyOrdered = int.Parse(externalAck.Substring(44, 9));
            productAcknowledgement.QtyAllocated = int.Parse(externalAck.Substring(53, 9));
            productAcknowledgement.Type = externalAck.Substring(62, 2).Trim();
            productAcknowledgement.Cost = ExtractCost(externalAck, 64, 9);
            productAcknowledgement.ItemDescription = externalAck.Substring(73, 25).Trim();
            productAcknowledgement.ShipFrom = ZenlaNexPONumberHelper.ConvertWarehouse(externalAck.Substring(113, 1));
            productAcknowledgement.FullfillmentIndicator = int.Parse(externalAck.Substring(114, 1).Trim());
            productAcknowledgement.UnitOfMeasure = externalAck.Substring(115, 3).Trim();
            productAcknowledgement.ShipVia = externalAck.Substring(118, 4).Trim();
            productAcknowledgement.ControlNumber = externalAck.Substring(122, 6).Trim();
            productAcknowledgement.SuggestedRetailPrice = ExtractCost(externalAck, 128, 9);
            // Everything from offset 137 to the end of the line is error text, so a line exactly
            // 137 characters long yields an empty string.
            productAcknowledgement.ErrorInformation = externalAck.Substring(137, externalAck.Length - 137).Trim();
            return productAcknowledgement;
        }

        private string GetUPC(string externalAck)
        {
            // Offsets 33 to 43 hold an 11-character UPC field, which is trimmed before the lookup.
            string upc = externalAck.Substring(33, 11).Trim();
            IProductDataService productDataService = DataServiceUnitOfWork.ResolveDataService<IProductDataService>();
            Product product = productDataService.GetProductByUPC(upc);
            if (product == null)
            {
                upc = GetUPCByVendorPartNumber(GetVendorPartNumber(externalAck));
            }
            return upc;
        }

        private static string GetVendorPartNumber(string externalAck)
        {
            return externalAck.Substring(18, 15).Trim();
        }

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
            // Returns an empty string when the vendor has no cross-reference for the part number
            // or the referenced product is not found.
            return upc;
        }

        /// <summary>
        /// Cost fields carry two implied decimal places, so a point is inserted before the last two
        /// trimmed digits: 000001234 becomes 0000012.34 and parses to 12.34. The trimmed value must
        /// be at least two characters long.
        /// </summary>
        private decimal ExtractCost(string externalAck, int startIndex, int length)
        {
            string value = externalAck.Substring(startIndex, length).Trim();
            value = value.Insert(value.Length - 2, ".");
            return decimal.Parse(value);
        }

        /// <summary>
        /// Header fields are read from the first line only. The customer number comes from offsets
        /// 0 to 7 and the store from 8 to 11, both passed through RemovePaddingFromLeft with '0'.
        /// The PO number comes from offsets 98 to 112.
        /// </summary>
        private OrderAcknowledgement CreateOrderAcknowledgement(string externalAck)
        {
            return new OrderAcknowledgement
                {
                    CustomerNumber = StringPaddingUtility.RemovePaddingFromLeft(externalAck.Substring(0, 8), '0'),
                    ShipToStore = StringPaddingUtility.RemovePaddingFromLeft(externalAck.Substring(8, 4), '0'),
                    OrderDate = ExtractOrderDate(externalAck),
                    PONumber = externalAck.Substring(98, 15).Trim(),
                    VendorID = _vendor.VendorID
                };
        }

        /// <summary>
        /// Reads the same yyMMdd columns as the line-level purchase order date, so the header's
        /// order date equals the first line's.
        /// </summary>
        private DateTime ExtractOrderDate(string externalAck)
        {
            string year = externalAck.Substring(12, 2);
            string month = externalAck.Substring(14, 2);
            string day = externalAck.Substring(16, 2);
            // Built explicitly in the 2000s, as the line-level date above is.
            return new DateTime(int.Parse("20" + year), int.Parse(month), int.Parse(day));
        }
    }
}
