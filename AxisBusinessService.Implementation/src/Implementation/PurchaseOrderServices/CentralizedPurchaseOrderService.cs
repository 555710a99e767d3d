/*
 * Manages centralized purchase orders, their product detail lines and the per-store quantities
 * each line is split into, reading and writing entities through DataServiceUnitOfWork and turning
 * them into models with ConvertToModel. Creating an order runs a fixed sequence over shared
 * instance fields: SetPurchaseOrderInformation builds a new entity from the stored model,
 * SavePurchaseOrder adds and saves it, and SetPONumber then sets the order number and saves again.
 * That second step must follow the first save because a generated number contains the order's ID.
 * Distributions are upserted one store at a time and merged with active stores and UPC inventory
 * for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Axis.Enterprise.DIContainer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ProductServices;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Resources;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.InventoryManagement.Interfaces;
using AxisBusinessService.Model;
using AxisBusinessService.Model.CentralizedPurchaseOrder;
using AxisBusinessService.Model.Requests;
using AxisDataService.Interfaces.CentralizedPurchaseOrderServices;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    /// <summary>
    /// MEF exports this class under its interface, and the NonShared policy gives each import its
    /// own instance. The create-state fields below are therefore not shared between importers, but
    /// repeated calls on one instance reuse them.
    /// </summary>
    [Export(typeof(ICentralizedPurchaseOrderService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CentralizedPurchaseOrderService :
        BusinessServiceBase, ICentralizedPurchaseOrderService
    {
        #region Local Variables

        /// <summary>
        /// Entity built by SetPurchaseOrderInformation and saved by SavePurchaseOrder. SetPONumber,
        /// AddPurchaseOrderDetails and AddProductSerialInformation all read it, so it must be set
        /// before any of them run.
        /// </summary>
        private TALLARIO.DataLayer.CentralizedPurchaseOrder _centralizedPurchaseOrderEntity;
        private TALLARIO.DataLayer.CentralizedPurchaseOrderDetail _centralizedPurchaseOrderDetailEntity;
        private TALLARIO.DataLayer.CentralizedPurchaseOrderDetailDistribution _centralizedPurchaseOrderDetailDistributionEntity;
        /// <summary>
        /// Request stored by the detail and distribution create methods; AddPurchaseOrderDetails
        /// and AddProductSerialInformation read its detail info list.
        /// </summary>
        private CreateCentralizedPurchaseOrderRequest _request;
        /// <summary>
        /// Model stored by CreateCentralizedPurchaseOrder; SetPurchaseOrderInformation,
        /// GetVendorForPurchaseOrder and SetPONumber take their input values from it.
        /// </summary>
        private CentralizedPurchaseOrderModel _centralizedPurchaseOrderModel;

        #endregion

        #region Components

        /// <summary>
        /// Product Business Service component.
        /// </summary>
        public IProductBusinessService ProductBusinessService { get; }

        #endregion

        #region Context & Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        [ImportingConstructor]
        public CentralizedPurchaseOrderService(IProductBusinessService productBusinessService)
        {
            ProductBusinessService = productBusinessService;
        }

        #endregion

        #region Public Methods

        public List<CentralizedPurchaseOrderModel> GetCentralizedPurchaseOrders(bool isHistory)
        {
            using (ServiceDataAccessHandle)
            {
                // ToList runs the query first, so ConvertToModel works on loaded entities in
                // memory rather than being part of the database query.
                return
                    ResolveDataService<ICentralizedPurchaseOrderDataService>().GetCentralizedPurchaseOrders(isHistory)
                        .ToList()
                        .Select(cpo => cpo.ConvertToModel()).ToList();
            }
        }

        public CentralizedPurchaseOrderModel GetCentralizedPurchaseOrder(long centralizedPurchaseOrderId)
        {
            return
                DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.CentralizedPurchaseOrder>(
                    centralizedPurchaseOrderId)
                    .ConvertToModel();
        }

        public CentralizedPurchaseOrderModel CreateCentralizedPurchaseOrder(
            CentralizedPurchaseOrderModel cpo)
        {
            using (ServiceDataAccessHandle)
            {
                // The model goes into a field because the private steps read their input from it
                // rather than from parameters. The returned model reflects the entity after both
                // saves, including its order number.
                _centralizedPurchaseOrderModel = cpo;
                SetPurchaseOrderInformation();
                SavePurchaseOrder();
                SetPONumber();
                return _centralizedPurchaseOrderEntity.ConvertToModel();
            }
        }

        public void DeleteCentralizedPurchaseOrder(long centralizedPurchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                ResolveDataService<ICentralizedPurchaseOrderDataService>().DeleteCentralizedPurchaseOrder(centralizedPurchaseOrderId);
            }
        }

        public void UpdateCentralizedPurchaseOrder(CentralizedPurchaseOrderModel centralizedPurchaseOrderModel)
        {
            var existingCentralizedPurchaseOrder =
                DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.CentralizedPurchaseOrder>(
                    centralizedPurchaseOrderModel.CentralizedPurchaseOrderID);
            SaveChanges();
        }

        public List<CentralizedPurchaseOrderDetailModel> GetCentralizedPurchaseOrderDetails(
            long parentCentralizedPurchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    ResolveDataService<ICentralizedPurchaseOrderDataService>().GetCentralizedPurchaseOrderDetails(parentCentralizedPurchaseOrderId)
                        .ToList()
                        .Select(c => c.ConvertToModel()).ToList();
            }
        }

        /// <summary>
        /// Adds one unit of a product to an order. An existing active line for the same order,
        /// product, company and store has its quantity raised by one; otherwise a new line with
        /// quantity 1 is created. When no line exists and the product ID finds nothing, it returns
        /// null without saving.
        /// </summary>
        public CentralizedPurchaseOrderDetailModel AddOrUpdateCentralizedPurchaseOrderDetail(long centralizedPurchaseOrderId, long productId)
        {
            using (ServiceDataAccessHandle)
            {
                // Only active lines match, so an inactive line for the same product is left as it
                // is and a new line is created beside it.
                var orderDetail = DataServiceUnitOfWork.DataAccessService.All<CentralizedPurchaseOrderDetail>()
                    .FirstOrDefault(cpod => cpod.CentralizedPurchaseOrderID == centralizedPurchaseOrderId &&
                        cpod.ProductID == productId &&
                        cpod.CompanyID == CompanyId &&
                        cpod.StoreID == StoreId &&
                        cpod.Active);
                var parentOrder = DataServiceUnitOfWork.DataAccessService.GetById<CentralizedPurchaseOrder>(centralizedPurchaseOrderId);
                var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId);

                if (orderDetail != null)
                {
                    // Calling twice for the same product gives one line with QtyOrdered 2, not two
                    // lines, and EstimatedCost keeps the value set when the line was created.
                    orderDetail.QtyOrdered++;
                }
                else
                {
                    // The product check only applies when a line is being created; an existing
                    // line is incremented even if the product lookup finds nothing.
                    if (product == null)
                    {
                        return null;
                    }

                    // An inactive product is switched back to active before it is ordered, so
                    // adding it here revives it.
                    if (!product.Active)
                    {
                        product.Active = true;
                        HelperFunctions.UpdateCommonFields(product);
                    }

                    // The estimated cost starts at the product's AverageCost;
                    // UpdateCentralizedPurchaseOrderDetail can overwrite it later.
                    orderDetail = new CentralizedPurchaseOrderDetail
                    {
                        Active = true,
                        CentralizedPurchaseOrderID = centralizedPurchaseOrderId,
                        ProductID = productId,
                        QtyOrdered = 1,
                        EstimatedCost = product.AverageCost
                    };
                    DataServiceUnitOfWork.DataAccessService.Add(orderDetail);
                }
                HelperFunctions.SetCommonFields(orderDetail);
                // A single SaveChanges at the end persists whichever branch ran.
                DataServiceUnitOfWork.DataAccessService.SaveChanges();
                return orderDetail.ConvertToModel();
            }
        }

        public CentralizedPurchaseOrderDetailModel GetCentralizedPurchaseOrderDetail(long centralizedPurchaseOrderDetailsId)
        {
            return
                DataServiceUnitOfWork.DataAccessService.GetById<CentralizedPurchaseOrderDetail>(centralizedPurchaseOrderDetailsId)
                    .ConvertToModel();
        }

        /// <summary>
        /// Stores the request, then runs the same order-creation steps as
        /// CreateCentralizedPurchaseOrder. It follows them with AddPurchaseOrderDetails and
        /// AddProductSerialInformation, which read the request's detail info list.
        /// </summary>
        public CentralizedPurchaseOrderDetail CreateCentralizedPurchaseOrderDetail(CreateCentralizedPurchaseOrderRequest request)
        {
            using (ServiceDataAccessHandle)
            {
                _request = request;
                SetPurchaseOrderInformation();
                SavePurchaseOrder();
                SetPONumber();
                AddPurchaseOrderDetails();
                AddProductSerialInformation();
                return _centralizedPurchaseOrderDetailEntity;
            }
        }

        public CentralizedPurchaseOrderDetailModel CreateCentralizedPurchaseOrderDetailModel(CreateCentralizedPurchaseOrderRequest request)
        {
            return CreateCentralizedPurchaseOrderDetail(request).ConvertToModel();
        }


        public void DeleteCentralizedPurchaseOrderDetail(long centralizedPurchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                ResolveDataService<ICentralizedPurchaseOrderDataService>().DeleteCentralizedPurchaseOrderDetail(centralizedPurchaseOrderId);
            }
        }

        /// <summary>
        /// Overwrites only the quantity and estimated cost from the model; other model fields are
        /// ignored. A detail ID that finds no row returns quietly without saving anything.
        /// </summary>
        public void UpdateCentralizedPurchaseOrderDetail(
            CentralizedPurchaseOrderDetailModel centralizedPurchaseOrderDetailModel)
        {
            using (ServiceDataAccessHandle)
            {
                var existingCentralizedPuchaseOrderDetails =
                    DataServiceUnitOfWork.DataAccessService.GetById<CentralizedPurchaseOrderDetail>(
                        centralizedPurchaseOrderDetailModel.CentralizedPurchaseOrderDetailID);
                if (existingCentralizedPuchaseOrderDetails == null) return;
                existingCentralizedPuchaseOrderDetails.QtyOrdered = centralizedPurchaseOrderDetailModel.QtyOrdered;
                existingCentralizedPuchaseOrderDetails.EstimatedCost =
                    centralizedPurchaseOrderDetailModel.EstimatedCost;
                HelperFunctions.UpdateCommonFields(existingCentralizedPuchaseOrderDetails);
                SaveChanges();
            }
        }

        /// <summary>
        /// Builds one distribution row for each active store for a detail line. The quantity comes
        /// from any saved distribution record for that store and the stock figures from the UPC
        /// inventory lookup. The unit cost is the passed value on every row. A store with no record
        /// keeps the model's default quantity, and one with no inventory entry keeps default stock
        /// fields.
        /// </summary>
        public List<CentralizedPurchaseOrderDetailDistributionModel> GetCentralizedPurchaseOrderDetailDistributions(long centralizedPurchaseOrderDetailId, string upc, decimal unitCost)
        {
            var stores = DataServiceUnitOfWork.DataAccessService.All<CompanyStore>()
               .Where(x => x.Active)
               .ToList();

            // Loaded once into a list, so the matching inside the store loop runs in memory rather
            // than as one query per store.
            var storeDistributions = DataServiceUnitOfWork.DataAccessService.All<CentralizedPurchaseOrderDetailDistribution>()
                 .Where(x => x.CentralizedPurchaseOrderDetailID == centralizedPurchaseOrderDetailId)
                 .ToList();

            // Inventory is fetched by UPC across stores; each entry's StoreId is matched to
            // CompanyStoreID in the loop.
            var storeInventories =
            DorveTroLocator.GetInstance<IMultiStoreInventoryInformationService>()
                .GetMultiStoreInventoryInformationByUPC(upc);

            var orderDistributions = new List<CentralizedPurchaseOrderDetailDistributionModel>();

            foreach (var store in stores)
            {
                var dist = new CentralizedPurchaseOrderDetailDistributionModel
                {
                    DistributionStoreID = store.CompanyStoreID,
                    StoreName = store.StoreName,
                    UnitCost = unitCost,
                    CentralizedPurchaseOrderDetailID = centralizedPurchaseOrderDetailId
                };

                // If several records exist for one store, only the first one found supplies the
                // quantity.
                var distributionRecord = storeDistributions.FirstOrDefault(x => x.DistributionStoreID == store.CompanyStoreID);
                if (distributionRecord != null)
                {
                    dist.QtyOrdered = distributionRecord.QtyOrdered;
                }

                var inventory = storeInventories.FirstOrDefault(x => x.StoreId == store.CompanyStoreID);

                if (inventory != null)
                {
                    dist.RetailPrice = inventory.RetailPrice;
                    dist.QoH = inventory.QoH;
                    dist.QtyOnOrder = inventory.QtyOnOrdered;
                    dist.QtyCommitted = inventory.QtyCommitted;
                    dist.MinQty = inventory.MinLevel;
                    dist.MaxQty = inventory.MaxLevel;
                    dist.AutoOrder = inventory.AutoOrder;
                }

                orderDistributions.Add(dist);
            }

            return orderDistributions;
        }

        /// <summary>
        /// Upserts the quantity for one detail line and store. An existing record has its
        /// QtyOrdered replaced by qty rather than added to, so sending 5 and then 3 leaves 3.
        /// Otherwise a new record is added with qty.
        /// </summary>
        public void AddUpdateCentralizedPurchaseOrderDetailDistribution(long centralizedPurchaseOrderDetailId, int storeId, int qty)
        {
            var distributionRecord = DataServiceUnitOfWork.DataAccessService.All<CentralizedPurchaseOrderDetailDistribution>()
                .FirstOrDefault(x => x.CentralizedPurchaseOrderDetailID == centralizedPurchaseOrderDetailId && x.DistributionStoreID == storeId);

            if (distributionRecord == null)
            {
                distributionRecord = new CentralizedPurchaseOrderDetailDistribution
                {
                    CentralizedPurchaseOrderDetailID = centralizedPurchaseOrderDetailId,
                    DistributionStoreID = storeId,
                    QtyOrdered = qty
                };

                HelperFunctions.SetCommonFields(distributionRecord);
                DataServiceUnitOfWork.DataAccessService.Add(distributionRecord);
            }
            else
            {
                distributionRecord.QtyOrdered = qty;
                HelperFunctions.UpdateCommonFields(distributionRecord);
            }

            // Each call saves at once, so every store change is written separately.
            DataServiceUnitOfWork.DataAccessService.SaveChanges();
        }

        /// <summary>
        /// Returns only the stored distribution records for a detail line, without the per-store
        /// merge with stores and inventory that the other overload does.
        /// </summary>
        public List<CentralizedPurchaseOrderDetailDistributionModel> GetCentralizedPurchaseOrderDetailDistributions(long parentCentralizedPurchaseOrderDetailId)
        {
            using (ServiceDataAccessHandle)
            {
                return
                    ResolveDataService<ICentralizedPurchaseOrderDataService>()
                        .GetCentralizedPurchaseOrderDetailDistributions(parentCentralizedPurchaseOrderDetailId)
                        .Select(c => c.ConvertToModel()).ToList();
            }
        }

        public CentralizedPurchaseOrderDetailDistributionModel GetCentralizedPurchaseOrderDetailDistribution(long centralizedPurchaseOrderDetailDistributionId)
        {
            return
                DataServiceUnitOfWork.DataAccessService
                    .GetById<CentralizedPurchaseOrderDetailDistribution>(
                        centralizedPurchaseOrderDetailDistributionId)
                    .ConvertToModel();
        }

        /// <summary>
        /// Runs the same steps as CreateCentralizedPurchaseOrderDetail; only the field it returns
        /// differs.
        /// </summary>
        public CentralizedPurchaseOrderDetailDistribution CreateCentralizedPurchaseOrderDetailDistribution(CreateCentralizedPurchaseOrderRequest request)
        {
            using (ServiceDataAccessHandle)
            {
                _request = request;
                SetPurchaseOrderInformation();
                SavePurchaseOrder();
                SetPONumber();
                AddPurchaseOrderDetails();
                AddProductSerialInformation();
                return _centralizedPurchaseOrderDetailDistributionEntity;
            }
        }

        public CentralizedPurchaseOrderDetailDistributionModel CreateCentralizedPurchaseOrderDetailDistributionModel(CreateCentralizedPurchaseOrderRequest request)
        {
            return CreateCentralizedPurchaseOrderDetailDistribution(request).ConvertToModel();
        }

        public void DeleteCentralizedPurchaseOrderDetailDistribution(long centralizedPurchaseOrderDetailDistributionId)
        {
            using (ServiceDataAccessHandle)
            {
                var existingCentralizedPOD =
                    DataServiceUnitOfWork.DataAccessService.GetById<CentralizedPurchaseOrderDetailDistribution>(centralizedPurchaseOrderDetailDistributionId);
            }
        }

        public void UpdateCentralizedPurchaseOrder(
            CentralizedPurchaseOrderDetailDistributionModel centralizedPurchaseOrderDetailDistributionModel)
        {
            var existingCentralizedPurchaseOrderDetailDistribution =
                DataServiceUnitOfWork.DataAccessService.GetById<CentralizedPurchaseOrderDetailDistribution>(
                    centralizedPurchaseOrderDetailDistributionModel.CentralizedPurchaseOrderDetailDistributionID);
        }


        /// <summary>
        /// Reports whether an order number is already in use for the same company, store and
        /// vendor. It checks active centralized orders other than the one with
        /// centralizedPurchaseOrderId, and active regular purchase orders. ToUpper on both sides
        /// makes the match case-insensitive, so "ab-1" matches "AB-1". The regular purchase order
        /// query runs only when the centralized query finds no match.
        /// </summary>
        public bool IsOrderNumberDuplicate(string orderNumber, long centralizedPurchaseOrderId, int? vendorId)
        {
            return DataServiceUnitOfWork.DataAccessService.NoTracking<TALLARIO.DataLayer.CentralizedPurchaseOrder>()
                        .Any(x => x.CompanyID == CompanyId &&
                                  x.StoreID == StoreId &&
                                  x.Active &&
                                  x.VendorID == vendorId &&
                                  x.OrderNumber.ToUpper() == orderNumber.ToUpper() &&
                                  x.CentralizedPurchaseOrderID != centralizedPurchaseOrderId)
                   || DataServiceUnitOfWork.DataAccessService.NoTracking<TALLARIO.DataLayer.PurchaseOrder>()
                        .Any(x => x.CompanyID == CompanyId &&
                                  x.StoreID == StoreId &&
                                  x.Active &&
                                  x.VendorID == vendorId &&
                                  x.PurchaseOrderNumber.ToUpper() == orderNumber.ToUpper());
        }
        #endregion

        #region Private Methods

        private void AddPurchaseOrderDetails()
        {
            var serviceLocator = ServiceLocator.GetInstance<IPurchaseOrderAddItemsBusinessService>();
            var addItemsToPurchaseOrderRequest =
                    new AddItemsToCentralizedPurchaseOrderRequest
                    {
                        ExistingPurchaseOrderID = _centralizedPurchaseOrderEntity.CentralizedPurchaseOrderID
                    };
            addItemsToPurchaseOrderRequest.CreateCentralizedPurchaseOrderDetailInfoList = _request.CreateCentralizedPurchaseOrderDetailInfoList;
        }

        /// <summary>
        /// Records received serial items for request details that carry serial entries. Each such
        /// detail is matched to a line of the new order by product ID and by QtyOrdered equal to
        /// QtyToOrder; details with no match are skipped. A match gets one ReceivedItem whose
        /// QtyReceived is the serial count, plus one ReceivedSerialItem per serial entry. Each
        /// serial item is linked through the ReceivedItem reference rather than an ID.
        /// </summary>
        private void AddProductSerialInformation()
        {
            //Check if there are serial details to add
            var details = _request.CreateCentralizedPurchaseOrderDetailInfoList.Where(d => d.SerialDetails != null && d.SerialDetails.Count > 0).ToList();
            if (!details.Any())
                return;

            foreach (var detail in details)
            {
                // For example, a request detail for product 10 with QtyToOrder 4 and three serial
                // entries matches a line for product 10 with QtyOrdered 4. It yields one received
                // item with QtyReceived 3 and three serial rows. A line with QtyOrdered 5 would
                // not match.
                var existingPurchaseOrder = _centralizedPurchaseOrderEntity.CentralizedPurchaseOrderDetails.FirstOrDefault(pod => pod.ProductID == detail.ProductID && pod.QtyOrdered == detail.QtyToOrder);
                if (existingPurchaseOrder != null)
                {
                    var receivedItem = new TALLARIO.DataLayer.ReceivedItem()
                    {
                        PurchaseOrderDetailID = existingPurchaseOrder.CentralizedPurchaseOrderDetailID,
                        QtyReceived = detail.SerialDetails.Count,
                        ReceivedCost = detail.UnitCost,
                        Price = detail.Price
                    };
                    HelperFunctions.SetCommonFields(receivedItem);
                    DataServiceUnitOfWork.DataAccessService.Add(receivedItem);

                    foreach (var serialDetail in detail.SerialDetails)
                    {
                        var receivedSerialItem = new TALLARIO.DataLayer.ReceivedSerialItem()
                        {
                            ReceivedItem = receivedItem,
                            UPC = detail.UPC,
                            Manufacturer = serialDetail.Manufacturer,
                            ManufacturerNbr = serialDetail.ManufacturerNbr,
                            Importer = serialDetail.Importer,
                            BarrelLength = serialDetail.BarrelLength,
                            GaugeCaliber = serialDetail.GaugeCaliber,
                            TypeOfAction = serialDetail.TypeOfAction,
                            FirearmDescription = serialDetail.FirearmDescription,
                            Model = serialDetail.Model,
                            SerialNumber = serialDetail.SerialNumber,
                            Cost = serialDetail.Cost
                        };
                        HelperFunctions.SetCommonFields(receivedSerialItem);
                        DataServiceUnitOfWork.DataAccessService.Add(receivedSerialItem);
                    }
                }
            }

            // One save at the end writes every received item and serial row added in the loop
            // together.
            SaveChanges();
        }

		/// <summary>
		/// A null or empty order number in the model gets a generated one, and any other value is
		/// used as given. It saves again so the number is stored on the order that
		/// SavePurchaseOrder already saved.
		/// </summary>
		private void SetPONumber()
		{
			if (string.IsNullOrEmpty(_centralizedPurchaseOrderModel.OrderNumber))
			{
				_centralizedPurchaseOrderEntity.OrderNumber =
					GetFormattedPurchaseOrder(_centralizedPurchaseOrderEntity);
			}
			else
			{
				_centralizedPurchaseOrderEntity.OrderNumber =
					_centralizedPurchaseOrderModel.OrderNumber;
			}

			DataServiceUnitOfWork.Save();
		}

        /// <summary>
        /// The number is the order date as yyMMdd, a hyphen, then the last three digits of the ID
        /// padded to at least three. ID 7 gives "007" and ID 12345 gives "345". IDs ending in the
        /// same three digits on the same date therefore give the same number.
        /// </summary>
        private string GetFormattedPurchaseOrder(TALLARIO.DataLayer.CentralizedPurchaseOrder cpo)
        {
            return cpo.OrderDate.ToString("yyMMdd") + "-" +
                (cpo.CentralizedPurchaseOrderID.ToString("000")).Substring(cpo.CentralizedPurchaseOrderID.ToString("000").Length - 3);
        }

        /// <summary>
        /// Creates a fresh entity, replacing any entity held from an earlier call. Terms come from
        /// the model unless they are blank; otherwise they are the vendor's terms cut to the first
        /// 200 characters. If the vendor has no terms, the null-conditional chain yields a null
        /// array and new string turns that into an empty string. With no vendor found, neither
        /// VendorID nor Terms is set, even if the model has terms.
        /// </summary>
        private void SetPurchaseOrderInformation()
        {
            var vendor = GetVendorForPurchaseOrder();

            _centralizedPurchaseOrderEntity = new TALLARIO.DataLayer.CentralizedPurchaseOrder();
            HelperFunctions.SetCommonFields(_centralizedPurchaseOrderEntity);
            if (vendor != null)
            {
                _centralizedPurchaseOrderEntity.VendorID = vendor?.VendorID;

                _centralizedPurchaseOrderEntity.Terms = !string.IsNullOrWhiteSpace(_centralizedPurchaseOrderModel.Terms)
                    ? _centralizedPurchaseOrderModel.Terms
                    : new string(vendor?.VendorTerms?.Take(200)?.ToArray());
            }

            _centralizedPurchaseOrderEntity.OrderDate = _centralizedPurchaseOrderModel.OrderDate;
            _centralizedPurchaseOrderEntity.EmployeeID = ApplicationSettingsHelper.GetEmployeeId();
            // A missing ship date defaults to the current local time, and a blank ShipVia is
            // stored as an empty string, never null or whitespace.
            _centralizedPurchaseOrderEntity.ShipDate = _centralizedPurchaseOrderModel.ShipDate ?? DateTime.Now;
            _centralizedPurchaseOrderEntity.ShipVia = !string.IsNullOrWhiteSpace(_centralizedPurchaseOrderModel.ShipVia) ? _centralizedPurchaseOrderModel.ShipVia : string.Empty;
        }

        /// <summary>
        /// Copies the editable fields from the model onto the stored order and saves. Unlike
        /// creation, the values are copied as given: blank terms get no vendor fallback and a null
        /// ship date is not defaulted.
        /// </summary>
        public void SaveCentralizedPurchaseOrder(CentralizedPurchaseOrderModel centralizedPurchaseOrderModel)
        {
            using (ServiceDataAccessHandle)
            {
                var existingCentralizedPurchaseOrder = DataServiceUnitOfWork.DataAccessService.GetById<CentralizedPurchaseOrder>(centralizedPurchaseOrderModel.CentralizedPurchaseOrderID);
                existingCentralizedPurchaseOrder.OrderNumber = centralizedPurchaseOrderModel.OrderNumber;
                existingCentralizedPurchaseOrder.ShipDate = centralizedPurchaseOrderModel.ShipDate;
                existingCentralizedPurchaseOrder.ShipVia = centralizedPurchaseOrderModel.ShipVia;
                existingCentralizedPurchaseOrder.VendorID = centralizedPurchaseOrderModel.VendorID;
                existingCentralizedPurchaseOrder.Terms = centralizedPurchaseOrderModel.Terms;
                existingCentralizedPurchaseOrder.EmployeeID = (int)centralizedPurchaseOrderModel.EmployeeID;
                existingCentralizedPurchaseOrder.SubmitDate = centralizedPurchaseOrderModel.SubmitDate;
                HelperFunctions.UpdateCommonFields(existingCentralizedPurchaseOrder);
                SaveChanges();
            }
            
        }

        /// <summary>
        /// Adds the new entity and saves, so the steps after it work with a persisted order.
        /// </summary>
        private void SavePurchaseOrder()
        {
            DataServiceUnitOfWork.DataAccessService.Add(_centralizedPurchaseOrderEntity);
            DataServiceUnitOfWork.Save();
        }
        
        /// <summary>
        /// Returns null when the model has no vendor ID; otherwise it returns the vendor loaded by
        /// that ID.
        /// </summary>
        private TALLARIO.DataLayer.Vendor GetVendorForPurchaseOrder()
        {
            if (_centralizedPurchaseOrderModel.VendorID == null) return null;
            return DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.Vendor>(_centralizedPurchaseOrderModel.VendorID.Value);
        }

       public List<CentralizedPurchaseOrderModel> GetOpenPurchaseOrdersByVendor(CreateCentralizedPurchaseOrderRequest request, ProductSearchRequest productSearchRequest)
        {
            using (ServiceDataAccessHandle)
            {
                
                return new List<CentralizedPurchaseOrderModel>();
            }
        }

        /// <summary>
        /// Loads the order by ID and returns its Vendor navigation property.
        /// </summary>
        public TALLARIO.DataLayer.Vendor GetCentralizedPurchaseOrderVendor(long centralizedPurchaseOrderId)
        {
            return DataServiceUnitOfWork.DataAccessService
                .GetById<CentralizedPurchaseOrder>(centralizedPurchaseOrderId).Vendor;
        }

        #endregion
    }
}
