/*
 * Records the receipt of goods against a purchase order inside one data-access scope. It fills in
 * and saves a vendor invoice and marks the order received. It then walks the order's details to
 * stamp each active received item, reprice the product, attach an invoice item and serial records,
 * and link special orders. Ordered details that were not fully received are queued and, after the
 * order is saved, either moved to a back purchase order or deactivated. Per-call state lives in
 * instance fields that the loops set and the private helpers read, so the helpers only work during
 * SubmitReceivingDetails.
 */
namespace AxisBusinessService.Implementation.ReceivingService
{
    using Axis.Shared.Common.Enums;
    using AxisBaseBusinessService.Implementation;
    using AxisBusinessService.Interfaces.InvoicingServices;
    using AxisBusinessService.Interfaces.ProductServices;
    using AxisBusinessService.Interfaces.PurchaseOrderServices;
    using AxisBusinessService.Interfaces.ReceivingServices;
    using AxisBusinessService.Interfaces.SpecialOrderServices;
    using AxisBusinessService.Interfaces.VendorServices;
    using AxisBusinessService.Model.DataModels;
    using AxisBusinessService.Model.ReceivingModels;
    using AxisDataService.Interfaces.PurchaseOrderServices;
    using AxisExceptionTypes;
    using System.ComponentModel.Composition;
    using Microsoft.Practices.ServiceLocation;
    using FenveNor.Services.Core.Configuration;
    using System;
    using TALLARIO.DataLayer;
    using System.Collections.Generic;
    using System.Linq;
    using TALLARIO.DataLayer.Interfaces;
    using TALLARIO.DataLayer.Helpers;
    using System.Data.Entity;
    using AxisCommonModel.Product;
    using AxisBusinessService.Model.PurchaseOrderModel;

    /// <summary>
    /// Exported through MEF under ISubmitReceivingBusinessService; NonShared gives each import its
    /// own instance, which matters because every call stores its working state in fields.
    /// </summary>
    [Export(typeof(ISubmitReceivingBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SubmitReceivingBusinessService : BusinessServiceBase, ISubmitReceivingBusinessService
    {
        private IInvoicingBusinessService _invoicingBusinessService;
        private IPurchaseOrderBusinessService _purchaseOrderBusinessService;
        private IPurchaseOrderDetailDataService _purchaseOrderDetailDataService;
        private ISpecialOrderBusinessService _specialOrderBusinessService;
        private IVendorBusinessService _vendorBusinessService;
        private IEmployeeSettings _employeeService;

        /// <summary>
        /// Set at the start of SubmitReceivingDetails and changed in place by the helpers; the
        /// purchase order model is the one later passed to SavePurchaseOrder and
        /// UpdatePurchaseOrder.
        /// </summary>
        private SaveReceivingByPurchaseOrderRequest _submitRequest;
        private PurchaseOrderModel _purchaseOrderRequest;

        /// <summary>
        /// Loaded by ProcessPurchaseOrderDetails and also read by GetMaxReceivedCost to compare
        /// costs across details with the same UPC.
        /// </summary>
        private List<PurchaseOrderDetail> _purchaseOrderDetails;
        /// <summary>
        /// Details with a positive ordered quantity that got no active received item or less than
        /// ordered; PostProcess handles them after the order is saved.
        /// </summary>
        private List<PurchaseOrderDetail> _postProcessPurchaseOrderDetails;
        private bool _isVendorEligibleForBackOrders;

        /// <summary>
        /// Cursor fields set by the loops in ProcessPurchaseOrderDetails and ProcessSerialItems;
        /// the helpers read these instead of taking parameters, so a helper only works while its
        /// loop is on the matching item.
        /// </summary>
        private PurchaseOrderDetail _currentPurchaseOrderDetail;
        private ReceivedItem _currentReceivedItem;
        private ReceivedSerialItem _currentReceivedSerialItem;
        private DateTime _currentServerDate;
        private int _employeeId;

        /// <summary>
        /// Maps a received serial item id to a customer id; CreateSerialTrack treats 0 as no
        /// customer.
        /// </summary>
        private Dictionary<long, int> _receivedSerialItemCustomerPairs;

        /// <summary>
        /// The order of steps matters: the invoice is saved before the order so its Id can be
        /// copied on, details are processed before SavePurchaseOrder, and PostProcess runs after
        /// that save but before base.SaveChanges.
        /// </summary>
        public void SubmitReceivingDetails(SaveReceivingByPurchaseOrderRequest submitRequest)
        {
            _invoicingBusinessService = ResolveBusinessService<IInvoicingBusinessService>();
            _purchaseOrderBusinessService = ResolveBusinessService<IPurchaseOrderBusinessService>();
            _purchaseOrderDetailDataService = ResolveDataService<IPurchaseOrderDetailDataService>();
            _specialOrderBusinessService = ResolveBusinessService<ISpecialOrderBusinessService>();
            _vendorBusinessService = ResolveBusinessService<IVendorBusinessService>();
            _employeeService = ServiceLocator.GetInstance<IEmployeeSettings>();
            // One timestamp is taken per call, so the received dates, the order's last received
            // date and each serial track's DateIn all get the same local time.
            _currentServerDate = DateTime.Now;
            _employeeId = _employeeService.EmployeeId;

            _submitRequest = submitRequest;
            _purchaseOrderRequest = submitRequest.PurchaseOrderModel;
            _postProcessPurchaseOrderDetails = new List<PurchaseOrderDetail>();

            _receivedSerialItemCustomerPairs = submitRequest.ReceivedSerialItemCustomerPairs;

            using (base.ServiceDataAccessHandle)
            {
                // Read once for the order's vendor and used only by PostProcess to choose between
                // back ordering and deactivating short details.
                _isVendorEligibleForBackOrders = _vendorBusinessService.IsVendorEligibleForBackOrders(_purchaseOrderRequest.VendorId);
                SetVendorInvoiceData();
                // The returned Id is needed by SetPurchaseOrderData and by every invoice item that
                // CreateInvoiceItem builds, so this save must come first.
                _submitRequest.VendorInvoice.Id = _invoicingBusinessService.SaveVendorInvoice(_submitRequest.VendorInvoice);
                SetPurchaseOrderData();

                // The product list is materialized before any detail is processed, so the quantity
                // refresh still covers products whose details PostProcess later moves to a back
                // order.
                List<Product> podProducts = base.DataServiceUnitOfWork
                    .DataAccessService.GetById<PurchaseOrder>(_purchaseOrderRequest.Id)
                    .PurchaseOrderDetails
                    .Where(pod => pod.Product != null)
                    .Select(pod => pod.Product).ToList();

                //updates purchase order info in database
                ProcessPurchaseOrderDetails();
                //updates purchase order and purchase order detail info in database
                _purchaseOrderBusinessService.SavePurchaseOrder(_purchaseOrderRequest);

                // This step must come before Base SaveChanges because of changes that are made to the PurchaseOrderDetail after save like
                // creating back purchase orders or removing qty from original purchase order for back orders
                PostProcess();

                //commits all data to database
                base.SaveChanges();

                // The context is null when the data access layer is not an TALLARIOEntities context.
                // In that case the quantity on order refresh is skipped.
                var dbContext = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
                UpdateQtyOnOrder(podProducts, dbContext);
            }
        }

        /// <summary>
        /// Runs only after base.SaveChanges, so each product's quantity on order is recomputed from
        /// committed order data.
        /// </summary>
        private void UpdateQtyOnOrder(List<Product> podProducts, TALLARIOEntities context)
        {
            //now that all data has been committed, update qty on order

            if (context != null)
            {
                // Running through each of the purchase orders twice may cause an issue because other products may have associated purchase order
                // products so those quantities will be updated twice; however, if we only update the products when they are associated with the
                // purchase order, we will make less calls to DB BUT those product quantities may not be updated properly
                // Simple update several times than fail once
                podProducts.ForEach(p => p.UpdateQuantityOnOrder(context));
                // A second save is needed because the first commit has already happened before
                // these quantity updates.
                context.SaveChanges();

            }
        }

        /// <summary>
        /// Special-order (SO) invoices start as Pending and all other types as IsIncomplete. Date
        /// and terms are copied from the order. For an SO whose amount is null or 0, the amount is
        /// taken from the data service's total for the order's details.
        /// </summary>
        private void SetVendorInvoiceData()
        {
            _submitRequest.VendorInvoice.InvoiceStatus = _purchaseOrderRequest.PurchaseOrderType == PurchaseOrderType.SO ? (byte)AxisConstantLibrary.InvoiceStatus.Pending : (byte)AxisConstantLibrary.InvoiceStatus.IsIncomplete;
            _submitRequest.VendorInvoice.InvoiceDate = _purchaseOrderRequest.PurchaseOrderDate;
            _submitRequest.VendorInvoice.InvoiceTerms = _purchaseOrderRequest.Terms;
            _submitRequest.VendorInvoice.StandardTermId = _purchaseOrderRequest.StandardTermId;

            if (_purchaseOrderRequest.PurchaseOrderType == PurchaseOrderType.SO && (_submitRequest.VendorInvoice.InvoiceAmount == null || _submitRequest.VendorInvoice.InvoiceAmount == 0))
            {
                _submitRequest.VendorInvoice.InvoiceAmount = _purchaseOrderDetailDataService.GetInvoiceAmountFromPurchaseOrderDetails(_purchaseOrderRequest.Id);
            }
        }

        /// <summary>
        /// The order is marked fully received here even when some details fall short; PostProcess
        /// later moves or deactivates those details.
        /// </summary>
        private void SetPurchaseOrderData()
        {
            _purchaseOrderRequest.VendorInvoiceId = _submitRequest.VendorInvoice.Id;
            _purchaseOrderRequest.IsFullyReceived = true;
            _purchaseOrderRequest.LastDateReceived = _currentServerDate;
        }

        /// <summary>
        /// Details are reloaded through the data service by order id rather than taken from the
        /// request model.
        /// </summary>
        private void ProcessPurchaseOrderDetails()
        {
            _purchaseOrderDetails = _purchaseOrderDetailDataService.GetPurchaseOrderDetailsByPurchaseOrderId(_purchaseOrderRequest.Id);

            foreach (PurchaseOrderDetail purchaseOrderDetail in _purchaseOrderDetails)
            {
                _currentPurchaseOrderDetail = purchaseOrderDetail;
                ProcessReceivedItem();
            }
        }

        /// <summary>
        /// Uses the first active received item. With none, the detail is only queued, and only if
        /// something was ordered. With several active ones, the first takes the sum of QtyReceived
        /// over every received item on the detail. For example, 10 ordered with active items of 4
        /// and 3 gives 7, which is under 10, so the detail is queued and then processed as 7
        /// received.
        /// </summary>
        private void ProcessReceivedItem()
        {
            _currentReceivedItem = _currentPurchaseOrderDetail.ReceivedItems.FirstOrDefault(x => x.Active);

            if (_currentReceivedItem == null)
            {
                if (_currentPurchaseOrderDetail.QtyOrdered > 0)
                {
                    _postProcessPurchaseOrderDetails.Add(_currentPurchaseOrderDetail);
                }
                return;
            }

            if (_currentPurchaseOrderDetail.ReceivedItems.Count(x => x.Active) > 1)
            {
                // Check if more than 1 receive item for productId and then consolidate into a single receive item
                _currentReceivedItem.QtyReceived = _currentPurchaseOrderDetail.ReceivedItems.Sum(x => x.QtyReceived);
            }

            if ((_currentPurchaseOrderDetail.QtyOrdered > 0) && (_currentReceivedItem.QtyReceived < _currentPurchaseOrderDetail.QtyOrdered))
            {
                _postProcessPurchaseOrderDetails.Add(_currentPurchaseOrderDetail);
            }

            // A received item with 0 quantity leaves the detail's quantities, product, invoice and
            // serials untouched.
            if (_currentReceivedItem.QtyReceived > 0)
            {
                _currentReceivedItem.ReceivedDate = _currentServerDate;
                _currentReceivedItem.ReceivedBy = _employeeId;
                UpdatePurchaseOrderDetailAndProduct();
                CreateInvoiceItem();
                ProcessSerialItems();
                LinkPurchaseOrderToSpecialOrder();
            }
        }

        /// <summary>
        /// Copies the received quantity and cost onto the detail, then drives the pricing service
        /// in a fixed order: physical quantity on hand, price and cost, quantity on order for
        /// inventory-item details only, and finally Complete.
        /// </summary>
        private void UpdatePurchaseOrderDetailAndProduct()
        {
            _currentPurchaseOrderDetail.QtyReceived = _currentReceivedItem.QtyReceived;
            _currentPurchaseOrderDetail.EstimatedCost = _currentReceivedItem.ReceivedCost;

            // NewCost is read after the line above has set this detail's EstimatedCost to the
            // received cost, so the new cost already includes this receipt.
            var productPricingRequest = new ProductPricingRequest
            {
                ProducId = _currentPurchaseOrderDetail.ProductID,
                NewCost = GetMaxReceivedCost(_currentPurchaseOrderDetail),
                QtyReceived = _currentReceivedItem.QtyReceived,
                Price = _currentReceivedItem.Price,
                CanBackOrder = _vendorBusinessService.IsVendorEligibleForBackOrders(_currentPurchaseOrderDetail.PurchaseOrder.VendorID)
            };
            // Vendor eligibility is asked again here for the vendor on the detail's own purchase
            // order, separately from the flag cached for PostProcess.
            var productpricingBusinessService = ResolveBusinessService<IProductPricingBusinessService>().SetRequest(productPricingRequest);

            productpricingBusinessService.SetPhysicalQoH().SetProductPriceAndCost();

            if ((FenveNor.Purchasing.Contracts.Enumerations.PurchaseOrderDetailType)_currentPurchaseOrderDetail.PODetailType == FenveNor.Purchasing.Contracts.Enumerations.PurchaseOrderDetailType.InventoryItem)
            {
                productpricingBusinessService = productpricingBusinessService.SetQtyOnOrder();
            }

            productpricingBusinessService.Complete();
        }

        /// <summary>
        /// Takes the details that share the current detail's UPC and returns the highest
        /// EstimatedCost among them, or 0 when all are null. For example, same-UPC costs of 12.50,
        /// null and 14 give 14. The current detail comes from the same list, so the group is found.
        /// </summary>
        private decimal? GetMaxReceivedCost(PurchaseOrderDetail currentPurchaseOrderDetail)
        {
            var backOrderInfo = _purchaseOrderDetails
                                .Where(t => t.UPC == currentPurchaseOrderDetail.UPC)
                                .GroupBy(t => t.UPC)
                                .Select(grp => new
                                {
                                    UPC = grp.Key,
                                    MaxEstimatedCost = grp.Max(x => x.EstimatedCost),
                                    Count = grp.Count()
                                })
                                .SingleOrDefault();
            return backOrderInfo.MaxEstimatedCost ?? 0;
        }

        /// <summary>
        /// Builds one active invoice item per received detail, tied to the invoice saved earlier.
        /// It is assigned to the detail, so it is saved with the detail rather than on its own.
        /// </summary>
        private void CreateInvoiceItem()
        {
            var invoiceItem = new InvoicedItem
            {
                VendorInvoiceID = _submitRequest.VendorInvoice.Id,
                InvoiceCost = _currentReceivedItem.ReceivedCost,
                QtyInvoiced = _currentReceivedItem.QtyReceived,
                Active = true
            };
            invoiceItem.SetCommonFields();
            _currentPurchaseOrderDetail.InvoicedItem = invoiceItem;
        }

        /// <summary>
        /// The firearm check comes before the serial non-firearm check. A serial item on a product
        /// that is neither throws BusinessServiceException, which stops the submit before
        /// base.SaveChanges is reached.
        /// </summary>
        private void ProcessSerialItems()
        {
            foreach (ReceivedSerialItem receivedSerialItem in _currentReceivedItem.ReceivedSerialItems)
            {
                _currentReceivedSerialItem = receivedSerialItem;

                if (_currentPurchaseOrderDetail.Product.IsFirearm)
                {
                    _currentPurchaseOrderDetail.Product.HasFirearmInventory = true;
                    UpdateInventorNumber();
                }
                else if (_currentPurchaseOrderDetail.Product.IsSerialNonFireArm)
                {
                    _currentPurchaseOrderDetail.Product.HasSerialTrack = true;
                    CreateSerialTrack();
                }
                else
                {
                    throw new BusinessServiceException(string.Format("Product with UPC {0} is not a serialized item, remove and receive the item again.", _currentPurchaseOrderDetail.Product.ProductUPC));
                }
            }
        }

        /// <summary>
        /// The inventory number changes only when the request supplies one for this serial item id
        /// and the item is not a manufacturing bound book entry; otherwise it keeps its current
        /// value.
        /// </summary>
        private void UpdateInventorNumber()
        {
            if (_submitRequest.ReceivedInventoryNumbers.ContainsKey(_currentReceivedSerialItem.ReceivedSerialItemID) &&
                !_currentReceivedSerialItem.IsManufacturingBoundBook)
            {
                _currentReceivedSerialItem.InventoryNumber = _submitRequest.ReceivedInventoryNumbers[_currentReceivedSerialItem.ReceivedSerialItemID];
            }
        }

        /// <summary>
        /// Every serialized non-firearm item needs an entry in the customer map, since a missing
        /// key makes the indexer throw KeyNotFoundException. A value of 0 leaves CustomerID null.
        /// </summary>
        private void CreateSerialTrack()
        {
            int? customerId = null;
            if (_receivedSerialItemCustomerPairs[_currentReceivedSerialItem.ReceivedSerialItemID] != 0)
            {
                customerId = _receivedSerialItemCustomerPairs[_currentReceivedSerialItem.ReceivedSerialItemID];
            }

            var serialTrack = new SerialTrack
            {
                CustomerID = customerId,
                ProductID = _currentPurchaseOrderDetail.ProductID,
                SerialNumber = _currentReceivedSerialItem.SerialNumber,
                VendorID = _purchaseOrderRequest.VendorId,
                DateIn = _currentServerDate,
                Active = true
            };
            serialTrack.SetCommonFields();
            _currentReceivedSerialItem.SerialTrack = serialTrack;
        }

        private void LinkPurchaseOrderToSpecialOrder()
        {
            _specialOrderBusinessService.LinkPurchaseOrderToSpecialOrder(_currentReceivedItem);
        }

        /// <summary>
        /// For an eligible vendor, one back purchase order is created from the original order.
        /// Partly received details get a new detail on it for the rest. Details with nothing
        /// received are moved to it with QtyReceived cleared. For other vendors, details with null
        /// or 0 received are deactivated and detached from special orders, while partly received
        /// ones stay as they are.
        /// </summary>
        private void PostProcess()
        {
            if (!_postProcessPurchaseOrderDetails.Any())
            {
                return;
            }

            if (_isVendorEligibleForBackOrders)
            {
                long newPurchaseOrderId = ResolveBusinessService<IPurchaseOrderBusinessService>().CreateBackPurchaseOrder(_purchaseOrderRequest.Id);
                _postProcessPurchaseOrderDetails.ForEach(pod =>
                {
                    if (pod.QtyReceived > 0)
                    {
                        CreatePurchaseOrderDetailForBackOrder(pod, newPurchaseOrderId);
                    }
                    else
                    {
                        pod.PurchaseOrderID = newPurchaseOrderId;
                        // Cleared so the moved detail shows nothing received on the back order.
                        pod.QtyReceived = default(int?);
                    }
                });

                // The original order is then updated as fully received, since its unreceived lines
                // now belong to the back order.
                _purchaseOrderRequest.IsFullyReceived = true;
                _purchaseOrderBusinessService.UpdatePurchaseOrder(_purchaseOrderRequest);
            }
            else
            {
                _postProcessPurchaseOrderDetails.ForEach(x =>
                {
                    if (x.QtyReceived == null || x.QtyReceived <= 0)
                    {
                        x.Active = false;
                        if (x.SpecialOrderDetails.Any())
                        {
                            _specialOrderBusinessService.RemovePurchaseOrderDetail(x);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// The new detail orders only the rest, with a null received quantity counting as 0. For
        /// example, 10 ordered and 7 received gives 3. Special orders are then pointed at the new
        /// detail and the product's quantity on order is refreshed.
        /// </summary>
        private void CreatePurchaseOrderDetailForBackOrder(PurchaseOrderDetail pod, long purchaseOrderId)
        {
            var request = new CreatePurchaseOrderDetailInfo
            {
                ProductID = pod.ProductID,
                UPC = pod.UPC,
                QtyToOrder = pod.QtyOrdered - pod.QtyReceived.GetValueOrDefault(),
                EstimatedCost = pod.EstimatedCost,
                PurchaseOrderDetailType = pod.PODetailType,
                PurchaseOrderId = purchaseOrderId
            };

            long newPoDetailId = ResolveBusinessService<IPurchaseOrderAddItemsBusinessService>().AddPurchaseOrderDetailToPurchaseOrder(request);

            UpdateSpecialOrderWithNewPoDetailId(pod, newPoDetailId);

            TALLARIOEntities context = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
            pod.Product.UpdateQuantityOnOrder(context);
        }

        private void UpdateSpecialOrderWithNewPoDetailId(PurchaseOrderDetail purchaseOrderDetail, long newPoDetailId)
        {
            _specialOrderBusinessService.UpdateSpecialOrderWithNewPODetailID(purchaseOrderDetail.PurchaseOrderDetailID, newPoDetailId);
        }
    }
}
