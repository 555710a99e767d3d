/*
 * Adds product lines to purchase orders in two ways. AddItemsToPurchaseOrder loads an existing
 * order and merges each requested item into a matching line or adds it as a new line. It then
 * saves, has every product on the order recompute its quantity on order, and saves again.
 * AddPurchaseOrderDetailToPurchaseOrder builds a single line, resolving the product by ID or by
 * UPC, links it to its order by ID, saves, and returns the new detail's ID. The request and the
 * order are held in fields for the length of one AddItemsToPurchaseOrder call.
 */
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Model.PurchaseOrderModel;
using AxisBusinessService.Model.Requests;
using VALSAVEX.Common.Infrastructure.Resources;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    [Export(typeof(IPurchaseOrderAddItemsBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PurchaseOrderAddItemsBusinessService : BusinessServiceBase, IPurchaseOrderAddItemsBusinessService
    {
        private PurchaseOrder _purchaseOrder;
        private AddItemsToPurchaseOrderRequest _request;

        public PurchaseOrder AddItemsToPurchaseOrder(AddItemsToPurchaseOrderRequest request)
        {
            using (ServiceDataAccessHandle)
            {
                _request = request;
                _purchaseOrder = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(request.ExistingPurchaseOrderID);
                AddPurchaseOrderDetails();
                // The new and merged lines are saved before the quantity-on-order recalculation,
                // which then gets its own SaveChanges.
                DataServiceUnitOfWork.Save();
                // Lines whose Product is null are skipped; a product on several lines appears once
                // per line, so it is recalculated that many times.
                List<Product> podProducts = _purchaseOrder.PurchaseOrderDetails.Where(pod=>pod.Product!=null).Select(pod => pod.Product).ToList();
                TALLARIOEntities context = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
                UpdateQtyOnOrder(podProducts, context);
                SaveChanges(); 
                return _purchaseOrder;
            }
        }

        private void UpdateQtyOnOrder(List<Product> podProducts, TALLARIOEntities context)
        {
            podProducts.ForEach(
                p => p.UpdateQuantityOnOrder(context));
        }

        private void AddPurchaseOrderDetails()
        {
            foreach (CreatePurchaseOrderDetailInfo info in _request.CreatePurchaseOrderDetailInfoList)
            {
                Product product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(info.ProductID);
                // A requested item joins an existing line only when the product ID matches and the
                // product's current LastCost and Price equal the values in the request; otherwise
                // it becomes a new line.
                PurchaseOrderDetail existingDetail = _purchaseOrder.PurchaseOrderDetails
                    .FirstOrDefault(pd => pd.ProductID == info.ProductID 
                        && pd.Product.LastCost == info.LastCost
                        && pd.Product.Price == info.Price);
                if (existingDetail == null)
                {
                    AddNewPurchaseOrderDetail(product, info);
                }
                else
                {
                    // A merge only adds quantity: an existing line of 3 plus a request of 2
                    // becomes 5, and the request's unit cost, detail type and received quantity
                    // are not applied.
                    existingDetail.QtyOrdered += info.QtyToOrder;
                }
            }
        }

        private void AddNewPurchaseOrderDetail(Product product, CreatePurchaseOrderDetailInfo info)
        {
            PurchaseOrderDetail purchaseOrderDetail = new PurchaseOrderDetail();
            HelperFunctions.SetCommonFields(purchaseOrderDetail);
            purchaseOrderDetail.ProductID = product.ProductID;
            purchaseOrderDetail.UPC = product.ProductUPC;
            purchaseOrderDetail.Description = product.ProductDescription;
            purchaseOrderDetail.QtyOrdered = info.QtyToOrder;
            purchaseOrderDetail.Active = true;
            purchaseOrderDetail.PODetailType = info.PurchaseOrderDetailType;
            // Both the navigation property and the collection add tie the line to the loaded
            // order, and the Add call below registers it with the data service for the following
            // Save.
            purchaseOrderDetail.PurchaseOrder = _purchaseOrder;
            purchaseOrderDetail.EstimatedCost = info.UnitCost;
            
            // A null received quantity is stored as 0.
            purchaseOrderDetail.QtyReceived = info.QtyReceived ?? 0;

            _purchaseOrder.PurchaseOrderDetails.Add(purchaseOrderDetail);
            DataServiceUnitOfWork.DataAccessService.Add(purchaseOrderDetail);
        }

        public long AddPurchaseOrderDetailToPurchaseOrder(CreatePurchaseOrderDetailInfo purchaseOrderDetailInfo)
        {
            using (ServiceDataAccessHandle)
            {
                PurchaseOrderDetail purchaseOrderDetail = GetNewPurchaseOrderDetail(purchaseOrderDetailInfo);
                DataServiceUnitOfWork.DataAccessService.Add(purchaseOrderDetail);
                SaveChanges();
                // The ID is read after SaveChanges, once the saved row has its key.
                return purchaseOrderDetail.PurchaseOrderDetailID;
            }
        }

        private PurchaseOrderDetail GetNewPurchaseOrderDetail(CreatePurchaseOrderDetailInfo info)
        {
            AxisCommonModel.Product.ProductModel product = null;
            // A positive ProductID selects the product directly; zero or a negative ID falls back
            // to a search by the info's UPC.
            if (info.ProductID > 0)
            {
                product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(info.ProductID).ConvertToModel();
            }
            else
            {
                ProductSearchRequest request = new ProductSearchRequest(info.UPC, ProductSearchOptions.SearchByUpc);
                product = ResolveBusinessService<IProductBusinessService>().GetProduct(request);
            }
            PurchaseOrderDetail purchaseOrderDetail = new PurchaseOrderDetail();
            HelperFunctions.SetCommonFields(purchaseOrderDetail, false);
            purchaseOrderDetail.ProductID = product.ProductId;
            purchaseOrderDetail.Description = product.Description;
            purchaseOrderDetail.QtyOrdered = info.QtyToOrder;
            // With no EstimatedCost in the info, the product's LastCost is used.
            purchaseOrderDetail.EstimatedCost = info.EstimatedCost ?? product.LastCost;
            purchaseOrderDetail.UPC = product.UPC;
            purchaseOrderDetail.PODetailType = info.PurchaseOrderDetailType;
            // The line is linked through PurchaseOrderId alone, without loading the order.
            purchaseOrderDetail.PurchaseOrderID = info.PurchaseOrderId;
            purchaseOrderDetail.QtyReceived = info.QtyReceived;
            return purchaseOrderDetail;
        }
    }
}
