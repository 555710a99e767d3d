using System;
using System.Collections.Generic;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.InvoicingServices;
using AxisBusinessService.Model.DataModels;
using AxisDataService.Implementation.InvoicingServices;
using AxisDataService.Interfaces.InvoicingServices;
using AxisDataService.Interfaces.PurchaseOrderServices;
using AxisDataService.Interfaces.ReceivingServices;
using AxisConstantLibrary;
using System.ComponentModel.Composition;
using AxisBusinessService.Interfaces.ReceivingServices;
using AxisDataService.Interfaces.VendorServices;
using AxisCommonModel.Views;
using AxisBusinessService.Model.Requests;

using DataLayer = TALLARIO.DataLayer;
using TALLARIO.DataLayer;
using System.Linq.Expressions;
using VALSAVEX.Common.Infrastructure.Resources;
using System.Data;


namespace AxisBusinessService.Implementation.InvoicingServices
{
    [Export(typeof(IInvoicingBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class InvoicingBusinessService : BusinessServiceBase, IInvoicingBusinessService
    {
        public VendorInvoiceModel GetNewVendorInvoice(long vendorId, AxisConstantLibrary.InvoiceType invoiceType)
        {
			using (ServiceDataAccessHandle)
			{
                var invoice = new VendorInvoiceModel();

				// A new invoice starts with no unapplied discount and is dated today.
				invoice.InvoiceUnappliedDiscountAmount = 0;
				invoice.VendorId = vendorId;
				invoice.InvoiceDate = DateTime.Today;

		        // Receive-by-invoice invoices get a generated order header. Credit memos are only
		        // flagged. Other types get no extra setup.
		        if (invoiceType == InvoiceType.IsReceiveByInvoice)
				{
                    AddReceiveByInvoicePurchaseOrderToInvoice(invoice, vendorId);
				}
                else if (invoiceType == InvoiceType.IsCreditMemo)
                {
                    invoice.IsCreditMemo = true;
                }

                return invoice;
			}
        }

        public List<PurchaseOrderDetailModel> CreateInvoiceItemForPurchaseOrder(long purchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                return CreateInvoiceItemIfNotExists(purchaseOrderId);
            }
        }

        public void DeleteVendorInvoice(long vendorInvoiceId)
        {
            using (ServiceDataAccessHandle)
            {
                var vendorInvoice = DataServiceUnitOfWork.DataAccessService.GetById<VendorInvoice>(vendorInvoiceId);

                // An unknown id is ignored. Otherwise the invoice and all its lines are marked
                // inactive rather than removed.
                if (vendorInvoice != null)
                {
                    vendorInvoice.Active = false;
                    HelperFunctions.UpdateCommonFields(vendorInvoice);
                    foreach (var invoiceItems in vendorInvoice.InvoicedItems)
                    {
                        invoiceItems.Active = false;
                        HelperFunctions.UpdateCommonFields(invoiceItems);
                    }
                    SaveChanges();
                }
            }
        }

        /// <summary>
        /// The returned details carry proposed invoiced items that are not persisted here.
        /// </summary>
        private List<PurchaseOrderDetailModel> CreateInvoiceItemIfNotExists(long purchaseOrderId)
        {
            var receivingBusinessService = ResolveBusinessService<IReceivingBusinessService>();
            var allPodsWithRelatedObjects = receivingBusinessService.GetPurchaseOrderDetailsWithReceivedAndInvoicedItems(purchaseOrderId, true);

            foreach (var pod in allPodsWithRelatedObjects)
            {
                // A detail whose invoiced item is missing or inactive gets a fresh unsaved one.
                // Details with an active item keep theirs.
                if (pod.InvoicedItem == null || !pod.InvoicedItem.Active)
                {
                    var invoiceItem = PurchaseOrderDetailToInvoicedItem(pod);
                    pod.InvoicedItem = invoiceItem;
                }
            }

            return allPodsWithRelatedObjects;
        }

        /// <summary>
        /// Builds an unsaved invoiced item from a detail. Invoice cost starts as the estimated cost
        /// and quantity as the received quantity.
        /// </summary>
        private InvoiceItemModel PurchaseOrderDetailToInvoicedItem(PurchaseOrderDetailModel pod)
        {
            var invoiceItem = new InvoiceItemModel()
                                  {
                                      PurchaseOrderDetail = pod,
                                      InvoiceCost = pod.EstimatedCost,
                                      QtyInvoiced = pod.Product != null && pod.Product.IsFirearm ? 0 : pod.QtyReceived ?? 0
                                  };

            // This clamps a negative received quantity to zero. Products flagged as firearms
            // always start at zero invoiced.
            invoiceItem.QtyInvoiced = Math.Max(invoiceItem.QtyInvoiced, 0);

            invoiceItem.PurchaseOrderDetail = pod;
            invoiceItem.Active = true;

            return invoiceItem;
        }

        private void AddReceiveByInvoicePurchaseOrderToInvoice(VendorInvoiceModel invoice, long vendorId)
        {
            //   create the purchase order header
            DataLayer.PurchaseOrder newPO = new DataLayer.PurchaseOrder();
            newPO.POType = (short)Axis.Shared.Common.Enums.PurchaseOrderType.SystemCreatedForReceiveByInvoice;
            // The vendor id is narrowed to int, so ids above int range overflow.
            newPO.VendorID = (int)vendorId;
            newPO.PurchaseOrderDate = DateTime.Now;
            newPO.BillToName = string.Empty;
            newPO.BillToAddr1 = string.Empty;
            newPO.BillToAddr2 = string.Empty;
            newPO.BillToAddrCity = string.Empty;
            newPO.BillToAddrState = string.Empty;
            newPO.BillToAddrZip = string.Empty;
            newPO.BillToAddrCountry = string.Empty;
            newPO.Terms = string.Empty;
            newPO.ShipToStoreID = 0;
            newPO.ShipVia = string.Empty;
            newPO.ShippingAccount = string.Empty;
            newPO.EstimatedShippingAmount = 0;
            newPO.ShipDate = DateTime.Now.Date;
            newPO.VendorOrderNo = string.Empty;

            // The order number is the reference prefixed with "RBI " and cut to 30 characters. A
            // null reference number throws here.
            string tempPONumber = "RBI " + invoice.InvoiceReferenceNumber.Trim();
            newPO.PurchaseOrderNumber = new string(tempPONumber.Take(30).ToArray());
        }

        public List<VendorInvoiceModel> GetVendorInvoiceList(VendorInvoiceRequest request)
        {
            using (ServiceDataAccessHandle)
            {
                var vendorInvoicingService = DataServiceUnitOfWork.ResolveDataService<IInvoicingDataService>();
                var invoiceList = vendorInvoicingService.GetVendorInvoiceList(request);

                SetupParentChildRelationship(invoiceList);
                return invoiceList;
            }

        }

        public VendorInvoiceModel GetVendorInvoiceById(long vendorInvoiceId)
        {
            using (ServiceDataAccessHandle)
            {
                var vendorInvoicingService = DataServiceUnitOfWork.ResolveDataService<IInvoicingDataService>();
                return vendorInvoicingService.GetVendorInvoiceById(vendorInvoiceId);
            }

        }

        public VendorInvoiceModel GetVendorInvoiceByPurchaseOrder(long purchaseOrderId)
        {
            using (ServiceDataAccessHandle)
            {
                var vendorInvoiceDS = DataServiceUnitOfWork.ResolveDataService<IVendorInvoiceDataService>();
                var vendorInvoiceEntity = vendorInvoiceDS.GetVendorInvoiceByPurchaseOrder(purchaseOrderId);
                // Returns null when the order has no invoice.
                if (vendorInvoiceEntity == null)
                    return null;
                
                return vendorInvoiceEntity.ConvertToModel(false);
            }
        }

        private void SetupParentChildRelationship(List<VendorInvoiceModel> invoiceList)
        {

            // Only invoices with no parent id get a Children list, so the hierarchy is one level
            // deep. A child whose parent is absent from the list stays unattached.
            foreach (var parent in invoiceList.Where(i => !i.ParentVendorInvoiceID.HasValue).ToList())
            {
                parent.Children = invoiceList.Where(i => i.ParentVendorInvoiceID == parent.Id).ToList();
            }

        }

        public List<InvoiceItemProductInfoView> GetInvoicedItemsByVendorInvoiceId(long vendorInvoiceId)
        {
            using (ServiceDataAccessHandle)
            {
                var invoicedItemsDS = DataServiceUnitOfWork.ResolveDataService<IInvoicingDataService>();
                return invoicedItemsDS.GetInvoicedItemsByVendorInvoiceId(vendorInvoiceId);
            }
        }


        public VendorInvoiceModel GetVendorInvoiceFromPurchaseOrder(long PurchaseOrderID)
        {
            var purchaseorder = base.DataServiceUnitOfWork.DataAccessService
                                                .GetById<DataLayer.PurchaseOrder>(PurchaseOrderID);
            
            // Only the first detail's invoiced item decides which invoice belongs to the order.
            var firstPurchaseOrderDetail = purchaseorder.PurchaseOrderDetails.FirstOrDefault();
            
            //If a purchase order detail does not exist then we need to create a vendor Invoice for this PO
            if (firstPurchaseOrderDetail == null || firstPurchaseOrderDetail.InvoicedItem == null)
            {
                // With no detail, or a first detail with no invoiced item, a new invoice is
                // created for the order instead of being looked up.
                return ResolveBusinessService<IProcessVendorInvoiceBusinessService>().CreateVendorInvoiceForPurchaseOrder(PurchaseOrderID);
            }

            var InvoiceVendorID = firstPurchaseOrderDetail.InvoicedItem.VendorInvoiceID;
            var vendorinvoice = base.DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.VendorInvoice>(InvoiceVendorID);

            return vendorinvoice.ConvertToModel(true);
        }


        public void AddInvoicedItem(PurchaseOrderDetailModel purchaseOrderDetail, VendorInvoiceModel invoiceModel)
        {
            var invoiceItem = PurchaseOrderDetailToInvoicedItem(purchaseOrderDetail);

            using (ServiceDataAccessHandle)
            {
                var purchaseOrderDetailDataService = ResolveDataService<IPurchaseOrderDetailDataService>();
                var purchaseOrderDetailfull = purchaseOrderDetailDataService.GetDetailAndPurchasedOrderById(purchaseOrderDetail.Id);
                purchaseOrderDetailfull.InvoicedItemID = invoiceItem.Id;
                HelperFunctions.UpdateCommonFields(purchaseOrderDetailfull);
                DataServiceUnitOfWork.DataAccessService.Update(purchaseOrderDetailfull);
                SaveChanges();
            }
        }

        public void UpdatePurchaseOrderDetailsWithInvoicedItems(IList<PurchaseOrderDetailModel> purchaseOrderDetails, IList<InvoiceItemModel> invoicedItems)
        {
            // Details and invoiced items are paired by position, so both lists must have the same
            // length and order.
            if (purchaseOrderDetails.Count != invoicedItems.Count)
            {
                throw new InvalidOperationException();
            }

            using (ServiceDataAccessHandle)
            {
                var purchaseOrderDetailDataService = ResolveDataService<IPurchaseOrderDetailDataService>();
                for (int i = 0; i < invoicedItems.Count; ++i)
                {
                    // Each detail is reloaded and linked inside one handle, and one save covers
                    // all links.
                    var purchaseOrderDetailfull = purchaseOrderDetailDataService.GetDetailAndPurchasedOrderById(purchaseOrderDetails[i].Id);
                    purchaseOrderDetailfull.InvoicedItemID = invoicedItems[i].Id;
                    HelperFunctions.UpdateCommonFields(purchaseOrderDetailfull);
                }

                SaveChanges();
            }

        }

        public void UpdatePurchaseOrderDetailWithInvoicedItem(PurchaseOrderDetailModel purchaseOrderDetailModel)
        {
            var currentPod = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrderDetail>(purchaseOrderDetailModel.Id); 

            // An existing invoiced item is overwritten from the detail's current values. Otherwise
            // a new one is added to the order's invoice and then linked back to the detail.
            if (currentPod.InvoicedItem != null)
            {
                var invoicedItemModel = PurchaseOrderDetailToInvoicedItem(purchaseOrderDetailModel);
                currentPod.InvoicedItem.UpdateEntity(invoicedItemModel);
            }
            else
            {
                var newInvoicedItem = DataLayer.InvoicedItem.ConvertToEntity(PurchaseOrderDetailToInvoicedItem(purchaseOrderDetailModel));

                var vendorInvoice = GetVendorInvoiceFromPurchaseOrder(purchaseOrderDetailModel.PurchaseOrderId);

                using (ServiceDataAccessHandle)
                {
                    HelperFunctions.SetCommonFields(newInvoicedItem);
                    newInvoicedItem.VendorInvoiceID = vendorInvoice.Id;
                    DataServiceUnitOfWork.DataAccessService.Add(newInvoicedItem);

                }

                //Now that the invoiced item is created we need to update the old pod. 
                // In the erp this code executes calling update each time the pod is saved.  That means the
                //   linkage between pod and invoicedItem is always being done. Here I'm doing it as separate function.

                UpdatePurchaseOrderDetailsWithInvoicedItems(new[] { purchaseOrderDetailModel }, new[] { newInvoicedItem.ConvertToModel() });
            }


            SaveChanges();
        }

        public long SaveVendorInvoice(VendorInvoiceModel vendorInvoiceModel)
        {
            using (ServiceDataAccessHandle)
            {
                DataLayer.VendorInvoice vendorInvoice = null;

                // IsUpdate selects loading and overwriting an existing row rather than adding a
                // new one.
                if (vendorInvoiceModel.IsUpdate)
                {
                    vendorInvoice = DataServiceUnitOfWork.DataAccessService.GetById<DataLayer.VendorInvoice>(vendorInvoiceModel.Id);
                    HelperFunctions.UpdateCommonFields(vendorInvoice);
                    vendorInvoice.UpdateEntity(vendorInvoiceModel);
                }
                else
                {
                    vendorInvoice = DataLayer.VendorInvoice.ConvertToEntity(vendorInvoiceModel);
                    DataServiceUnitOfWork.DataAccessService.Add(vendorInvoice);
                }

                HelperFunctions.SetCommonFields(vendorInvoice, vendorInvoiceModel.IsUpdate);               

                SaveChanges();

                // The generated id is read after the save so new invoices return their database
                // id.
                return vendorInvoice.VendorInvoiceID;
            }
        }

        #region invoiced items

        /// <summary>
        /// This is called from invoicing when the system discovers that there are receivedSerialItems
        /// with different costs for a given purchase order detail.  Since a POD can have only one invoicedItem, we
        /// need to create an additional POD with its own invoicedItem.  The 'original' will reflect the original
        /// cost.  The original invoiced item will have its qtyInvoiced reduced by the quantity of items that now
        /// belong to the cost-matching POD.  
        /// New POD has its own invoiced Item but the ReceivedSerialItems, and deducted ReceivedItem
        ///  table will need to be updated to new PODID
        /// Then the calling methods will continue to process the ReceivedItems for creating the invoicedItem's cost.
        ///  </summary>
        ///  <param name="PurchaseOrderDetailID">Original POD that is to be split - now its gone</param>
        ///  <param name="invoicedItems">Serial Items on the original POD</param>
        public void SplitPurchaseOrderDetailsWithSerialItemsByCost(long PurchaseOrderDetailID,
                                                        IList<ReceivedSerialItemModel> invoicedItems)
        {
            using (ServiceDataAccessHandle)
            {
                var originalDetail = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrderDetail>(PurchaseOrderDetailID);
                
                if (originalDetail != null)
                {
                    //  only look for splits if the costs  don't match
                    var itemsWithSplittablePod = invoicedItems.Where(ii => ii.Cost.GetValueOrDefault() != originalDetail.Cost);

                    //  get all splittablePORecords grouped by cost
                    var splittableItems = itemsWithSplittablePod.GroupBy(ii => ii.Cost);

                    foreach (var group in splittableItems)
                    {
                        var count = group.Count();
                        // The invoiced line is split before the detail because the new detail
                        // needs the new invoiced item's id. A detail with no invoiced item passes
                        // id 0.
                        var newInvoicedItemID = splitInvoicedSerialItemsWithDifferentCosts(originalDetail.InvoicedItemID.GetValueOrDefault(), count, group.Key.GetValueOrDefault());

                        // The original keeps the remainder. With 5 received and a group of 2, the
                        // original drops to 3 and the new detail gets 2.
                        originalDetail.QtyReceived = originalDetail.QtyReceived - count;
                        
                        //  for PO Detail, copy most fields (including description), but  
                        //  - change quantity
                        //  - change estimatedCost - it has to be in proportion to the cost of the songleunit of the original
                        //  - linkage to invoice items - 
                        
                        //the quantity of items received has already been reduced by the number of items
                        //  going to the subchild pod (=count)
                        var newPod = new PurchaseOrderDetail()
                        {
                            Active = true,
                            CompanyID = originalDetail.CompanyID,
                            Description = originalDetail.Description,
                            EstimatedAdjustedCost = null,
                            EstimatedCost = group.Key * count,
                            EstimatedDiscountAmount = originalDetail.EstimatedDiscountAmount,
                            EstimatedDiscountPercent = originalDetail.EstimatedDiscountPercent,
                            InvoicedItemID = newInvoicedItemID,
                            InvoiceShippingShare = originalDetail.InvoiceShippingShare,
                            PurchaseOrderID = originalDetail.PurchaseOrderID,
                            QtyASN = originalDetail.QtyASN,
                            IsDeemedFullyReceived = originalDetail.IsDeemedFullyReceived,
                            IsFullyReceived = originalDetail.IsFullyReceived,
                            PODetailType = originalDetail.PODetailType,
                            ProductID = originalDetail.ProductID,
                            ProductPurchaseID = originalDetail.ProductPurchaseID,
                            QtyReceived = count,
                            QtyOrdered = originalDetail.QtyOrdered,
                            UPC = originalDetail.UPC
                        };
                        HelperFunctions.SetCommonFields(newPod);
                        DataServiceUnitOfWork.DataAccessService.Add(newPod);
                        // Saving here is what assigns the new detail's generated id, which the
                        // received item split below depends on.
                        SaveChanges();

                        long newPodId = newPod.PurchaseOrderDetailID;


                        //  move the receivedSerialItems to the new receivedItem - don't forget to decrement
                        //     the quantity on the original item by the new number of records
                        //  then there is something for reviving the original POD - 
                        //     QuantityReceived has to change and the InvoicedItemId has to nulled;
                        //     the original Invoice Item can be marked as deleted.
                        splitReceivedItemByCost(originalDetail.PurchaseOrderDetailID, newPodId, count, group.Key);

                    }

                    //  if OriginalDetail was modified in loops above to no longer have receivedSerialItems, 
                    //  it has to be deleted
                    if (itemsWithSplittablePod.Count() > 0)
                    {
                        CleanUpChanges(originalDetail);
                    }

                }
                
                SaveChanges();

            }

            
        }

        /// <summary>
        /// This odd situation surfaces when an original POD is deleted (satisfied in that all of its quantity
        /// has been moved to children)
        /// </summary>
        /// <param name="originalDetail">POD That has to be deleted - but linkage has to be properly set up</param>
        private void CleanUpChanges(PurchaseOrderDetail originalDetail)
        {
            // Zero received quantity means every serial item moved to a child. The detail, its
            // received item, that item's serial rows and its invoiced line are all deleted. Any
            // other quantity just updates the detail.
            if (originalDetail.QtyReceived == 0)
            {
                //  delete the POD and the invoiced item - it is completely split off from original

                //  need to save this first since it gets nulled later.
                var soonToBeZapInvId = originalDetail.InvoicedItemID.GetValueOrDefault();

                DataServiceUnitOfWork.DataAccessService.Delete(originalDetail);

                // First throws if the detail has no received item, so the detail being split must
                // already have been received.
                ReceivedItem soonToBeZappedRI = DataServiceUnitOfWork.DataAccessService.All<ReceivedItem>().First(
                    rcvd => rcvd.PurchaseOrderDetailID == originalDetail.PurchaseOrderDetailID);
                DataServiceUnitOfWork.DataAccessService.Delete(soonToBeZappedRI);
                var deletedReceivedItemID = soonToBeZappedRI.ReceivedItemID;

                foreach (var zapSerItems in DataServiceUnitOfWork.DataAccessService.All<ReceivedSerialItem>().Where(
                    rsi => rsi.ReceivedItemID == deletedReceivedItemID))
                {
                    DataServiceUnitOfWork.DataAccessService.Delete(zapSerItems);
                }


                var invoicedItem = DataServiceUnitOfWork.DataAccessService.GetById<InvoicedItem>(soonToBeZapInvId);

                DataServiceUnitOfWork.DataAccessService.Delete(invoicedItem);
            }
            else
            {
                //  the quantity on the POD has been changed - that has to be accomplished
                HelperFunctions.UpdateCommonFields(originalDetail);
                DataServiceUnitOfWork.DataAccessService.Update(originalDetail);
            }
        }

        /// <summary>
        /// The original receipt loses recordCount units and a new receipt with the group's cost
        /// takes them on the new detail. Serial rows are then moved by matching cost.
        /// </summary>
        private void splitReceivedItemByCost(long originalPodId, long newPodID, int recordCount, decimal? receivedCost)
        {
            // Only the first received item for the detail is adjusted, even if there are several.
            var originalRI = DataServiceUnitOfWork.DataAccessService.All<ReceivedItem>().First(
                rcvd => rcvd.PurchaseOrderDetailID == originalPodId);


            //  change old one first to preserve record but decrement quantity
            //  *** DO NOT CALL UPDATECOMMONFIELDS HERE - IT UPDATES CHANGEDATE WHICH ERP DOES NOTDO***
            //  *** REMEMBER TO CALL UPDATECOMMONFIELD TO THIS INSTANCE BEFORE SAVING ANYWAY
            originalRI.QtyReceived -= recordCount;
            ReceivedItem newReceivedItem = new ReceivedItem()
            {
                Active = true,
                CompanyID = originalRI.CompanyID,
                StoreID = originalRI.StoreID,
                PurchaseOrderDetailID = newPodID,
                QtyReceived = recordCount,
                ReceivedDate = originalRI.ReceivedDate,
                ReceivedBy = originalRI.ReceivedBy,
                IsCLXSent = originalRI.IsCLXSent,
                ReceivedCost = receivedCost,
                Price = originalRI.Price
            };

            HelperFunctions.UpdateCommonFields(originalRI);
            HelperFunctions.SetCommonFields(newReceivedItem);

            DataServiceUnitOfWork.DataAccessService.Update(originalRI);
            DataServiceUnitOfWork.DataAccessService.Add(newReceivedItem);
            // The save gives the new received item its id before the serial rows are pointed at
            // it.
            SaveChanges();

            UpdateReceivedSerialItems(originalRI.ReceivedItemID, newReceivedItem.ReceivedItemID, newReceivedItem.ReceivedCost);
            SaveChanges();

        }


        /// <summary>
        /// Only serial rows on the original receipt whose cost equals the group cost are moved. A
        /// null cost matches only rows whose cost is also null.
        /// </summary>
        private void UpdateReceivedSerialItems(long originalReceivedItemID, long newReceivedItemID, decimal? cost)
        {
            foreach (
                var receiveSerItem in
                    DataServiceUnitOfWork.DataAccessService.All<ReceivedSerialItem>().Where(
                        rsi => rsi.ReceivedItemID == originalReceivedItemID && rsi.Cost == cost))
            {
                receiveSerItem.ReceivedItemID = newReceivedItemID;
                HelperFunctions.UpdateCommonFields(receiveSerItem);
                DataServiceUnitOfWork.DataAccessService.Update(receiveSerItem);
            }
        }

        //  This is more complicated than we want - could lead to "rounding errors" if the only 
        //  was to calculate invoice cost is to subtract the shipping and dicount for the other components
        private long splitInvoicedSerialItemsWithDifferentCosts(long invoicedItemID, int newCount, decimal newInvoiceCost)
        {
            using (ServiceDataAccessHandle)
            {
                var originalInvoicedItem = DataServiceUnitOfWork.DataAccessService.GetById<InvoicedItem>(invoicedItemID);
                // With 5 invoiced and a group of 2, the original keeps 3 and the new line gets 2.
                originalInvoicedItem.QtyInvoiced = originalInvoicedItem.QtyInvoiced - newCount;

                //  set the unchanged fields and properties
                InvoicedItem newInvoiceItem = new InvoicedItem()
                {
                    Active = true, 
                    CompanyID = originalInvoicedItem.CompanyID,
                    StoreID = originalInvoicedItem.StoreID,
                    VendorInvoiceID = originalInvoicedItem.VendorInvoiceID,
                    QtyInvoiced = newCount,
                    InvoiceDiscountPercent = originalInvoicedItem.InvoiceDiscountPercent,
                    InvoiceDiscountAmount = originalInvoicedItem.InvoiceDiscountAmount,
                
                
                //  take out the old adjusted cost to force record to be revisited in invoice process.
                InvoiceAdjustedCost =  null,
                InvoiceCost = newInvoiceCost,
                ShippingCost = originalInvoicedItem.ShippingCost,
                PriceAdjustment = originalInvoicedItem.PriceAdjustment
                };

                HelperFunctions.SetCommonFields(newInvoiceItem);
                DataServiceUnitOfWork.DataAccessService.Add(newInvoiceItem);
                // The save is needed so the generated id can be returned to the caller.
                SaveChanges();

                return newInvoiceItem.InvoicedItemID;
            }
        }

        #endregion


    }
}
