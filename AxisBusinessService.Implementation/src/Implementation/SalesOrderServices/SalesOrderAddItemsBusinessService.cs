/*
 * Adds product lines to an existing sales order. AddItemsToSalesOrder loads the order by id into
 * the _salesOrder field and merges each requested line into it. A product already on the order has
 * its ordered quantity raised; any other product gets a new detail. All of this is saved once at
 * the end. AddSalesOrderDetailToSalesOrder instead builds a single detail priced from the product,
 * saves it and returns its id. It reads the order id from _salesOrder, so the two public methods
 * share state through that field.
 */
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using AxisBaseBusinessService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Interfaces.SalesOrderService;
using AxisBusinessService.Model.SalesOrderModel;
using VALSAVEX.Common.Infrastructure.Resources;
using AxisCommonModel.Product;

namespace AxisBusinessService.Implementation.SalesOrderServices
{
    [Export(typeof(ISalesOrderAddItemsBusinessService))]
    public class SalesOrderAddItemsBusinessService : BusinessServiceBase, ISalesOrderAddItemsBusinessService
    {
        /// <summary>
        /// Set on each AddItemsToSalesOrder call, and the instance keeps the last loaded order,
        /// which AddSalesOrderDetailToSalesOrder relies on.
        /// </summary>
        private SalesOrder _salesOrder;
        private AddItemsToSalesOrderRequest _request;

        public SalesOrder AddItemsToSalesOrder(AddItemsToSalesOrderRequest request)
        {
            using (ServiceDataAccessHandle)
            {
                _request = request;
                // Details are merged into this tracked order, so the single Save below writes both
                // quantity changes and new lines.
                _salesOrder = DataServiceUnitOfWork.DataAccessService.GetById<SalesOrder>(request.ExistingSalesOrderId);
                AddSalesOrderDetails();
                DataServiceUnitOfWork.Save();
                return _salesOrder;
            }
        }

        private void AddSalesOrderDetails()
        {
            var info = _request.CreateSalesOrderDetailInfoList;
            foreach (CreateSalesOrderDetailInfo createSalesOrderDetailInfo in info)
            {

                var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(createSalesOrderDetailInfo.ProductID ?? 0);

                // Matching is by ProductID only. A detail added earlier in this loop is already in
                // SalesOrderDetails, so repeated products in one request collapse into one line:
                // product 7 with quantities 2 and 3, absent from the order, becomes one detail
                // with QtyOrdered 5.
                var exisitingSalesOrderDetail =
                    _salesOrder.SalesOrderDetails.FirstOrDefault(
                        sd => sd.ProductID == createSalesOrderDetailInfo.ProductID);

                if (exisitingSalesOrderDetail == null) //The product is not already on the Sales Order
                {
                    AddNewSalesOrderDetail(product, createSalesOrderDetailInfo);
                }
                else
                {
                    // Only the quantity is merged. The incoming prices, QtyShipped, COGS amount
                    // and discount reason are ignored for a product already on the order.
                    exisitingSalesOrderDetail.QtyOrdered += createSalesOrderDetailInfo.QtyOrdered;
                }
            }


        }

        private void AddNewSalesOrderDetail(Product product, CreateSalesOrderDetailInfo info)
        {

            // Prices and costs are copied from the request as given, unlike
            // GetNewSalesOrderDetail, which takes RegularPrice from the product.
            var newSalesOrderDetail = new SalesOrderDetail
            {
                SalesOrder = _salesOrder,
                ProductID = info.ProductID,
                QtyOrdered = info.QtyOrdered,
                QtyShipped = info.QtyShipped,
                RegularPrice = info.RegularPrice,
                PriceCharged = info.PriceCharged,
                COGSAmount = info.COGSAmount,
                DiscountReason = info.DiscountReason,
                Active = true
            };

            HelperFunctions.SetCommonFields(newSalesOrderDetail);
            // Adding to the order's collection lets later iterations of AddSalesOrderDetails find
            // this line. The Add below registers it for insert on Save.
            _salesOrder.SalesOrderDetails.Add(newSalesOrderDetail);


            DataServiceUnitOfWork.DataAccessService.Add(newSalesOrderDetail);
        }

        public long AddSalesOrderDetailToSalesOrder(CreateSalesOrderDetailInfo salesOrderDetailInfo)
        {
            using (ServiceDataAccessHandle)
            {
                // _salesOrder is set only by AddItemsToSalesOrder, which must run first. Its context
                // may be disposed by now, so the new line is linked to that order by its id.
                var newSalesOrderDetail = GetNewSalesOrderDetail(salesOrderDetailInfo);
                DataServiceUnitOfWork.DataAccessService.Add(newSalesOrderDetail);
                SaveChanges();

                // The id is read only after SaveChanges, so a key assigned when the row is saved
                // is the one returned.
                return newSalesOrderDetail.SalesOrderDetailID;
            }
        }

        private SalesOrderDetail GetNewSalesOrderDetail(CreateSalesOrderDetailInfo info)
        {
            var product = new ProductModel();
            // A ProductID that is null or not positive skips the lookup and keeps the new
            // ProductModel, so RegularPrice takes whatever Price that new instance holds.
            if (info.ProductID>0)
            {
                product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(info.ProductID??0).ConvertToModel();
            }

            var unitPrice = 0.00M;
            if (product != null)
            {
                unitPrice = product.Price;
            }

            var newSalesOrderDetail = new SalesOrderDetail
            {
                SalesOrderID = _salesOrder.SalesOrderID,
                ProductID = info.ProductID,
                QtyOrdered = info.QtyOrdered,
                QtyShipped = info.QtyShipped,
                RegularPrice = unitPrice,
                PriceCharged = info.PriceCharged,
                COGSAmount = info.COGSAmount,
                DiscountReason = info.DiscountReason,
                Active = true
            };

            HelperFunctions.SetCommonFields(newSalesOrderDetail);

            return newSalesOrderDetail;
        }
    }
}
