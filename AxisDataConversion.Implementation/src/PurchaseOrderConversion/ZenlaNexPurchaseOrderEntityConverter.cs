namespace AxisDataConversion.Implementation.PurchaseOrderConversion
{
    #region using
    using System.ComponentModel.Composition;
    using TALLARIO.DataLayer;
    using AxisBusinessService.Model;
    using AxisCommonModel;
    using AxisDataConversion.Implementation.Common;
    using OrderImporter;
    using AxisDataConversion.Interfaces.PurchaseOrderConversion;
    using AxisDataService.Interfaces.Product;
    using Axis.Shared.Common.Helpers;
    #endregion

    /// <summary>
    /// Converts a PurchaseOrder entity into an ZenlaNexSerice Order.
    /// This converter class is used for Fenvenor.
    /// </summary>
    [Export(AxisConstantLibrary.ElectronicMethodName.FENVENOR_PURCHASEORDER_WCF, typeof(IZenlaNexPurchaseOrderEntityConverter))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ZenlaNexPurchaseOrderEntityConverter : DataConversionBase, IZenlaNexPurchaseOrderEntityConverter
    {
        private PurchaseOrder _purchaseOrder;

        /// <summary>
        /// Converts PurchaseOrder to the ZenlaNex object which will be sent to WCF.
        /// </summary>
        /// <param name="purchaseOrder">PurchaseOrder entity we wish to covert to Order object.</param>
        /// <returns>ZenlaNexService order object.</returns>
        public Order ConvertToZenlaNexFormat(PurchaseOrder purchaseOrder)
        {
            // The unit of work is disposed when conversion ends, so the data service is used only
            // inside this scope.
            using (DataServiceUnitOfWork)
            {
                _purchaseOrder = purchaseOrder;
                return GenerateZenlaNexFormat();
            }
        }

        /// <summary>
        /// Creates the completed Order object.
        /// </summary>
        /// <returns>The completed order object.</returns>
        private Order GenerateZenlaNexFormat()
        {
            var order = new Order();

            order.orderHeader = ConverOrderHeader(_purchaseOrder);

            // The array is sized to the detail count, so every slot is filled by the loop below.
            order.orderDetails = new OrderDetail[_purchaseOrder.PurchaseOrderDetails.Count];

            var count = 0;
            foreach (var detail in _purchaseOrder.PurchaseOrderDetails)
            {
                order.orderDetails[count] = ConvertPODetailItem(detail);
                count++;
            }

            return order;
        }

        /// <summary>
        /// Updates the header object for the outgoing order.
        /// </summary>
        /// <param name="purchaseOrder">The PurchaseOrder entity.</param>
        /// <returns>Returns the updated OrderHeader as a separate object to prevent more nesting in switch.</returns>
        private OrderHeader ConverOrderHeader(PurchaseOrder purchaseOrder)
        {
            return new OrderHeader
            {
                PONumber = purchaseOrder.PurchaseOrderNumber,
                sourceCode = "CL",
                xactType = "RE"
            };
        }

        /// <summary>
        /// Updates the PODetail object for the outgoing order.
        /// </summary>
        /// <param name="detail">The PurchaseOrder Detail entity.</param>
        /// <returns>Returns the updated PODetail as a separate object to prevent more nesting in switch.</returns>
        private OrderDetail ConvertPODetailItem(PurchaseOrderDetail detail)
        {
            var orderDetail = new OrderDetail();

            var prodVendXref = DataServiceUnitOfWork.ResolveDataService<IProductVendorDataService>().GetProductVendorCrossReference(detail.ProductID, _purchaseOrder.VendorID, false);
            // With no vendor cross-reference, acsItemID stays unset, but the line is still sent.
            if (prodVendXref != null)
            {
                orderDetail.acsItemID = prodVendXref.VendorPartNumber;
            }

            orderDetail.UPC = detail.UPC;
            orderDetail.acsItemDesc = detail.Description;
            orderDetail.orderQty = detail.QtyOrdered;

            return orderDetail;
        }
    }
}
