/*
 * Submits, updates and creates vendor invoices and their invoiced items, keeping purchase order
 * details and product pricing in step with them. SubmitVendorInvoice and SubmitVendorInvoiceHeader
 * store the request and the loaded invoice entity in instance fields that the private helpers
 * read, so those helpers depend on an entry point setting both first. A full submit of an existing
 * invoice marks it merged, copies each view onto its matching invoiced item and reprices the
 * product. It then recalculates adjusted costs and saves and finalizes the merge in one
 * transaction. An invoice that is not found is instead converted from the model and saved as new.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Implementation.Helpers;
using AxisBusinessService.Interfaces.InvoicingServices;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Model.Invoicing;
using AxisBaseBusinessService.Implementation;
using AxisCommonModel.Product;
using AxisCommonModel.Views;
using AxisDataService.Interfaces.InvoicingServices;
using AxisDataService.Interfaces.PurchaseOrderServices;
using AxisDataService.Interfaces.VendorServices;
using VALSAVEX.Common.Infrastructure.Resources;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using BusinessModel = AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Implementation.InvoicingServices
{
    [Export(typeof(IProcessVendorInvoiceBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProcessVendorInvoiceBusinessService : BusinessServiceBase, IProcessVendorInvoiceBusinessService
    {
        #region Fields
        /// <summary>
        /// Status codes written to InvoiceStatus. A header-only submit reopens the invoice with 0,
        /// and a full submit of an existing invoice marks it merged with 3.
        /// </summary>
        private const byte OpenInvoiceStatus = 0;
        private const byte MergedInvoiceStatus = 3;

        /// <summary>
        /// Shared between an entry point and its helpers. GetAllRelatedItems reads its parent ID,
        /// so it must be loaded before any item update runs.
        /// </summary>
        private VendorInvoice _dbVendorInvoice;
        private VendorInvoiceSubmitRequest _request;
        #endregion

        #region Public Method
        /// <summary>
        /// Calling to submits the vendor invoice.
        /// </summary>
        /// <param name="request">The request.</param>
        public void SubmitVendorInvoice(VendorInvoiceSubmitRequest request)
        {
            _request = request;
            using (ServiceDataAccessHandle)
            {
                // SingleOrDefault yields null when no invoice has this ID and throws if more than
                // one does. Include loads the invoiced items together with the header.
                _dbVendorInvoice = DataServiceUnitOfWork.DataAccessService.All<VendorInvoice>()
                                        .Where(v => v.VendorInvoiceID == _request.VendorInvoiceModel.Id)
                                            .Include(v => v.InvoicedItems)
                                                .SingleOrDefault();
                if (_dbVendorInvoice != null)
                {
                    SubmitVendorInvoiceAndItems();
                    SaveChanges();
                }
                else
                {
                    // With no stored invoice, the model and its items are converted to entities
                    // and saved through the vendor invoice data service. No status change,
                    // repricing or merge happens on this path.
                    var invoiceItems = request.VendorInvoiceModel.InvoicedItems.Select(InvoicedItem.ConvertToEntity).ToList();
                    ResolveDataService<IVendorInvoiceDataService>().SaveVendorInvoice(VendorInvoice.ConvertToEntity(request.VendorInvoiceModel), invoiceItems);
                }
            }
        }

        protected void UpdateVendorInvoice(BusinessModel.VendorInvoiceModel vendorInvoiceModel)
        {
            using (ServiceDataAccessHandle)
            {
                _dbVendorInvoice = DataServiceUnitOfWork.DataAccessService.GetById<VendorInvoice>(vendorInvoiceModel.Id);
                _dbVendorInvoice.UpdateEntity(vendorInvoiceModel);
                HelperFunctions.SetCommonFields(_dbVendorInvoice, true);
                SaveChanges();
            }
        }

        public void UpdateVendorInvoiceItem(InvoiceItemProductInfoView invoiceItemProductView)
        {
            using (ServiceDataAccessHandle)
            {
                _dbVendorInvoice = DataServiceUnitOfWork.DataAccessService.GetById<VendorInvoice>(invoiceItemProductView.VendorInvoiceId);
                // Every related item is offered the view, but only the one whose ID matches the
                // view's InvoiceItemId changes. Unlike the submit path, product pricing is not
                // updated here.
                foreach (var invoiceItem in GetAllRelatedItems(invoiceItemProductView))
                {
                    UpdateInvoiceItemEntityFromView(invoiceItem, invoiceItemProductView);
                }

                SaveChanges();
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Submits the vendor invoice and items.
        /// </summary>
        private void SubmitVendorInvoiceAndItems()
        {
            // The status is set on the request model before UpdateEntity so that it is copied onto
            // the entity along with the other fields.
            _request.VendorInvoiceModel.InvoiceStatus = MergedInvoiceStatus;
            _dbVendorInvoice.UpdateEntity(_request.VendorInvoiceModel);
            HelperFunctions.SetCommonFields(_dbVendorInvoice, true);

            foreach (var invoiceItemProductView in _request.InvoiceItemProductViewItems)
            {
                UpdateInvoiceItem(invoiceItemProductView);
            }

            // This runs after the item loop so adjusted costs are recomputed from the updated item
            // values.
            InvoiceHelper.UpdateInvoicedItemsAdjustedCost(_dbVendorInvoice);
            // SaveChanges and FinalizeMerge share one transaction. If either throws, Complete is
            // skipped and disposing the scope rolls back the enlisted work.
            using (var scope = new TransactionScope(TransactionScopeOption.Required))
            {
                SaveChanges();
                FinalizeMerge();
                scope.Complete();
            }
        }

        private void FinalizeMerge()
        {
            ResolveBusinessService<IInvoiceMergeBusinessService>().FinalizeMerge(_dbVendorInvoice.VendorInvoiceID);
        }

        /// <summary>
        /// Updates the invoice item.
        /// </summary>
        /// <param name="invoiceItemProductView">The invoice item product view.</param>
        private void UpdateInvoiceItem(InvoiceItemProductInfoView invoiceItemProductView)
        {
            foreach (var invoiceItem in GetAllRelatedItems(invoiceItemProductView))
            {
                UpdateInvoiceItemEntityFromView(invoiceItem, invoiceItemProductView);
            }

            UpdateProductInformationFromView(invoiceItemProductView);
        }

        private IEnumerable<InvoicedItem> GetAllRelatedItems(InvoiceItemProductInfoView invoiceItemProductView)
        {
            // Items of a merged invoice are looked up under its parent, and an invoice with no
            // parent uses its own ID. Example: invoice 40 with parent 12 searches invoice 12's
            // items for the product.
            var vendorInvoiceId = _dbVendorInvoice.ParentVendorInvoiceID ?? _dbVendorInvoice.VendorInvoiceID;
            // The product is resolved from the first purchase order detail only. First throws if
            // PurchaseOrderDetailIdList is empty.
            var productId = ResolveDataService<IPurchaseOrderDataService>().GetProductID(invoiceItemProductView.PurchaseOrderDetailIdList.First<long>());
            return ResolveDataService<IInvoicingDataService>().GetInvoicedItemsByVendorInvoiceId(vendorInvoiceId, productId);
        }

        private void UpdateProductInformationFromView(InvoiceItemProductInfoView invoiceItemProductView)
        {
            // This is the same first detail as in GetAllRelatedItems, so the item update and the
            // repricing concern the same product.
            var purchaseOrderDetail = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrderDetail>(invoiceItemProductView.PurchaseOrderDetailIdList.First<long>());

            var request = new ProductPricingRequest
            {
                ProducId = purchaseOrderDetail.ProductID,
                NewCost = invoiceItemProductView.InvoiceCost,
                QtyReceived = purchaseOrderDetail.QtyReceived.GetValueOrDefault(),
                Price = invoiceItemProductView.Price
            };

            // The fluent steps run in this order: set the request, apply the new price and cost,
            // adjust the average cost from the estimated cost, then Complete.
            ResolveBusinessService<IProductPricingBusinessService>()
                .SetRequest(request)
                .SetProductPriceAndCost()
                .AdjustAverageCost(purchaseOrderDetail.EstimatedCost.GetValueOrDefault())
                .Complete();
        }

        private void UpdateInvoiceItemEntityFromView(InvoicedItem invoiceItemDB, InvoiceItemProductInfoView invoiceItemProductView)
        {
            // This is called for every related item, so the ID check limits each view to its own
            // row and leaves the other rows unchanged. The view's Price is stored as
            // PriceAdjustment.
            if (invoiceItemDB.InvoicedItemID == invoiceItemProductView.InvoiceItemId)
            {
                invoiceItemDB.InvoiceDiscountPercent = invoiceItemProductView.InvoiceDiscountPercent;
                invoiceItemDB.InvoiceDiscountAmount = invoiceItemProductView.InvoiceDiscountAmount;
                invoiceItemDB.InvoiceCost = invoiceItemProductView.InvoiceCost;
                invoiceItemDB.InvoiceAdjustedCost = invoiceItemProductView.InvoiceAdjustedCost;
                invoiceItemDB.ShippingCost = invoiceItemProductView.ShippingCost;
                invoiceItemDB.PriceAdjustment = invoiceItemProductView.Price;
                invoiceItemDB.QtyInvoiced = invoiceItemProductView.QtyInvoiced;
                HelperFunctions.UpdateCommonFields(invoiceItemDB);
            }
        }

        public BusinessModel.VendorInvoiceModel CreateVendorInvoiceForPurchaseOrder(long purchaseOrderID)
        {
            using (ServiceDataAccessHandle)
            {
                var purchaseOrder = ResolveBusinessService<IPurchaseOrderBusinessService>().GetPurchaseOrder(purchaseOrderID);
                // Where is deferred, so the active-item filter is applied each time invoiceItemVM
                // is enumerated: once when building the item list and again when linking details
                // below.
                var invoiceItemVM = ResolveBusinessService<IInvoicingBusinessService>().CreateInvoiceItemForPurchaseOrder(purchaseOrderID).Where(pod => pod.Active);

                // The new header carries only the vendor from the purchase order, and both dates
                // are left null.
                var invoiceModel = new BusinessModel.VendorInvoiceModel
                {
                    VendorId = (long)purchaseOrder.VendorId,
                    InvoiceDate = null,
                    InvoiceDueDate = null,
                };

                var invoiceItemVMList = invoiceItemVM.Select(pod => pod.InvoicedItem).ToList();
                var vendorInvoice = ResolveDataService<IVendorInvoiceDataService>().SaveVendorInvoice(VendorInvoice.ConvertToEntity(invoiceModel), invoiceItemVMList.ConvertAll(InvoicedItem.ConvertToEntity));
                // The same active view models are paired with the saved invoice's items, converted
                // back to models, so the purchase order details reflect the invoice as stored.
                ResolveBusinessService<IInvoicingBusinessService>().UpdatePurchaseOrderDetailsWithInvoicedItems(invoiceItemVM.ToList(), vendorInvoice.InvoicedItems.Select(ii => ii.ConvertToModel()).ToList());
                //update header is fully invoiced
                purchaseOrder.IsFullyInvoiced = false;
                // After the invoice is created, the purchase order is marked not fully invoiced
                // and saved back.
                ResolveBusinessService<IPurchaseOrderBusinessService>().UpdatePurchaseOrder(purchaseOrder);

                return vendorInvoice.ConvertToModel(true);
            }
        }

        /// <summary>
        /// Updates the vendor invoice and the related purchase order detail.
        /// </summary>
        /// <param name="purchaseOrderDetailID">The purchase order detail identifier.</param>
        /// <param name="model">The vendor invoice model.</param> 
        public void UpdateVendorInvoice(long purchaseOrderDetailID, BusinessModel.VendorInvoiceModel model)
        {
            using (ServiceDataAccessHandle)
            {
                // The invoice header is updated first. The purchase order detail is then loaded as
                // a model and handed to the invoicing service to be refreshed from its invoiced
                // item.
                UpdateVendorInvoice(model);
                var purchaseOrderDetail = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrderDetail>(purchaseOrderDetailID).ConvertToModel();

                ResolveBusinessService<IInvoicingBusinessService>().UpdatePurchaseOrderDetailWithInvoicedItem(purchaseOrderDetail);
            }
        }

        public void SubmitVendorInvoiceHeader(VendorInvoiceSubmitRequest request)
        {
            _request = request;
            using (ServiceDataAccessHandle)
            {
                // First throws when no invoice has this ID, unlike SubmitVendorInvoice, which
                // creates a new one in that case.
                _dbVendorInvoice = DataServiceUnitOfWork.DataAccessService.All<VendorInvoice>()
                                   .First(v => v.VendorInvoiceID == _request.VendorInvoiceModel.Id);

                // A header-only submit sets the open status and saves the header. Invoiced items,
                // pricing and merge finalization are left untouched.
                _request.VendorInvoiceModel.InvoiceStatus = OpenInvoiceStatus;
                _dbVendorInvoice.UpdateEntity(_request.VendorInvoiceModel);
                HelperFunctions.SetCommonFields(_dbVendorInvoice, true);
                SaveChanges();
            }
        }
        #endregion
    }
}
