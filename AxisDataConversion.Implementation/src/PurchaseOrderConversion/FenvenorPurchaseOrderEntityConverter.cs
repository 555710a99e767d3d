/*
 * Turns a purchase order into fixed-width text, one line per order detail, each ended by
 * Environment.NewLine, so an order with no details gives an empty string. ConvertToExternalFormat
 * stores the order in a field and has InitializeCommonData format the header values that every
 * line repeats. Only after that does it build the lines, so that call order must be kept. Each
 * detail's vendor part number, quoted cost and package quantity come from a product-vendor
 * cross-reference looked up inside the same unit-of-work scope. Instances are non-shared, and the
 * fields hold state for one order at a time.
 */
namespace AxisDataConversion.Implementation.PurchaseOrderConversion
{
    using System;
    using System.ComponentModel.Composition;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using Axis.Shared.Common.Helpers;
    using TALLARIO.DataLayer;
    using AxisBusinessService.Model;
    using AxisDataConversion.Implementation.Common;
    using AxisDataConversion.Interfaces.PurchaseOrderConversion;
    using AxisDataService.Interfaces.Product;

    /// <summary>
    /// Converts a PurchaseOrder entity into an Fenvenor specific format.
    /// </summary>
    [Export(AxisConstantLibrary.ElectronicMethodName.FENVENOR_PURCHASEORDER_FTP, typeof(IPurchaseOrderEntityConverter))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FenvenorPurchaseOrderEntityConverter : DataConversionBase, IPurchaseOrderEntityConverter
    {
        /// <summary>
        /// Constant for Transaction Type.
        /// </summary>
        private const string TransactionType = "PO";

        /// <summary>
        /// Header values formatted once per order and copied into every detail line.
        /// </summary>
        private string _vendorCustomerNumber;
        private string _orderDate;
        private string _purchaseOrderNumber;
        private string _shipMethod;
        private PurchaseOrder _purchaseOrder;

        /// <summary>
        /// Converts PurchaseOrder to the external format that will be used for the rest of the application.
        /// </summary>
        /// <param name="purchaseOrder">PurchaseOrder entity we wish to covert to a string.</param>
        /// <returns>Fenvenor formatted purchase order string.</returns>
        public string ConvertToExternalFormat(PurchaseOrder purchaseOrder)
        {
            // The cross-reference lookups in ConvertPODetailItem resolve their data service from
            // this unit of work, so line building has to stay inside this block.
            using (DataServiceUnitOfWork)
            {
                _purchaseOrder = purchaseOrder;
                InitializeCommonData();
                return GenerateExternalFormat();
            }
        }

        private void InitializeCommonData()
        {
            // The customer number is left-padded with zeros to 12 characters, so "4711" becomes
            // "000000004711".
            _vendorCustomerNumber = StringPaddingUtility.PadLeft(_purchaseOrder.Vendor.CustomerNumber, 12, '0');
            // Two-digit year, month and day: six characters with no separators.
            _orderDate = string.Format("{0:yyMMdd}", _purchaseOrder.PurchaseOrderDate);
            _purchaseOrderNumber = StringPaddingUtility.PadRight(_purchaseOrder.PurchaseOrderNumber, 15, ' ');
            _shipMethod = StringPaddingUtility.PadRight(_purchaseOrder.ShipVia, 4, ' ');
        }

        private string GenerateExternalFormat()
        {
            var stringBuilder = new StringBuilder();
            foreach (var detail in _purchaseOrder.PurchaseOrderDetails)
            {
                stringBuilder.Append(ConvertPODetailItem(detail));
                stringBuilder.Append(Environment.NewLine);
            }
            return stringBuilder.ToString();
        }

        private string ConvertPODetailItem(PurchaseOrderDetail detail)
        {
            var vendorPartNumber = string.Empty;
            var cost = string.Empty;
            var packageQuantity = string.Empty;

            // A detail with no cross-reference keeps the three empty values, which are later
            // written as 15 spaces, "000000000" for cost and "00000" for package quantity.
            var prodVendXref = DataServiceUnitOfWork.ResolveDataService<IProductVendorDataService>().GetProductVendorCrossReference(detail.ProductID, _purchaseOrder.VendorID, false);
            if (prodVendXref != null)
            {
                vendorPartNumber = prodVendXref.VendorPartNumber;
                // The decimal point is removed, so 12.50 becomes "1250", then "000001250" after
                // padding; the cost is always written with two decimals in any culture.
                cost = prodVendXref.QuotedCost.GetValueOrDefault().ToString("0.00", CultureInfo.InvariantCulture).Replace(".",string.Empty);
                packageQuantity = prodVendXref.PackageQuantity.ToString();
            }

            var poDetail = new StringBuilder();
            // Field order and widths form the record layout: 12, 6, 15, 11, 9, 2, 9, 25, 15, 5 and
            // 4 characters, 113 in all. Moving or resizing one field shifts every later field.
            poDetail.Append(_vendorCustomerNumber);
            poDetail.Append(_orderDate);
            poDetail.Append(StringPaddingUtility.PadRight(vendorPartNumber, 15, ' '));
            poDetail.Append(StringPaddingUtility.PadRight(detail.UPC, 11, ' '));
            poDetail.Append(StringPaddingUtility.PadLeft(detail.QtyOrdered.ToString(), 9, '0'));
            poDetail.Append(TransactionType);
            poDetail.Append(StringPaddingUtility.PadLeft(cost, 9, '0'));
            // A null description is replaced with an empty string, so it is written as 25 spaces.
            poDetail.Append(StringPaddingUtility.PadRight(detail.Product.ProductDescription ?? string.Empty, 25, ' '));
            poDetail.Append(_purchaseOrderNumber);
            poDetail.Append(StringPaddingUtility.PadLeft(packageQuantity, 5, '0'));
            poDetail.Append(_shipMethod);

            return poDetail.ToString();
        }
    }
}
