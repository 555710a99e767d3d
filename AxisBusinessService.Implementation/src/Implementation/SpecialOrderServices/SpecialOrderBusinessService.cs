/*
 * Links special-order detail rows to purchase-order detail lines as stock is received, unlinks
 * them when a purchase order changes, and reads pending special orders for products and reports.
 * Most public methods open ServiceDataAccessHandle in a using block, load or query entities
 * through DataServiceUnitOfWork, change them, stamp them with HelperFunctions and then call Save.
 * Unlinking with RemovePurchaseOrderLinks or the receiving split keeps the old line ID in
 * OriginalPurchaseOrderDetailID, and UpdateSpecialOrderWithNewPODetailID later moves exactly those
 * rows to a replacement line. Receiving also queues a SpecialOrderReceivingNotification per
 * matched detail, may email the customer, and ends by recomputing the product's committed
 * quantity.
 */
namespace AxisBusinessService.Implementation.SpecialOrderServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Data.Entity;
    using System.Linq;


    using TALLARIO.DataLayer;

    using AxisBaseBusinessService.Implementation;
    using AxisBaseDataService.Interfaces;

    using AxisBusinessService.Interfaces.EmailServices;
    using AxisBusinessService.Interfaces.ProductServices;
    using AxisBusinessService.Interfaces.SpecialOrderServices;
    using AxisBusinessService.Model.CustomerAdminModels;
    using AxisBusinessService.Model.DataModels;

    using AxisDataService.Interfaces.SpecialOrder;

    using VALSAVEX.Common.Infrastructure.Dialogs;
    using VALSAVEX.Common.Infrastructure.Resources;
    using VALSAVEX.Common.Infrastructure.Services;

    using UIModels.Reports;

    using UITranslators.Reports;

    /// <summary>
    /// The MEF NonShared policy gives every importer its own instance, so no unit-of-work state is
    /// shared between callers.
    /// </summary>
    [Export(typeof(ISpecialOrderBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SpecialOrderBusinessService : BusinessServiceBase, ISpecialOrderBusinessService
    {
        public IProductBusinessService ProductBusinessService { get; }

        [ImportingConstructor]
        public SpecialOrderBusinessService(IProductBusinessService productBusinessService)
        {
            this.ProductBusinessService = productBusinessService;
        }

        /// <summary>
        /// Marks the detail active, ordered and received and queues a notification row for its
        /// current purchase-order line; nothing is saved here, so the caller's Save persists both.
        /// PurchaseOrderDetailID.Value throws if the detail has no linked line, which is why the
        /// caller sets the link before calling this for newly pulled-in details.
        /// </summary>
        private void CreateSpecialOrderReceivingNotification(SpecialOrderDetail sod)
        {
            sod.Active = true;
            sod.Ordered = true;
            sod.Received = true;
            HelperFunctions.UpdateCommonFields(sod);
            var son = new SpecialOrderReceivingNotification
                          {
                              SpecialOrderDetailID = sod.SpecialOrderDetailID,
                              PurchaseOrderDetailID = sod.PurchaseOrderDetailID.Value
                          };
            HelperFunctions.SetCommonFields(son);
            this.DataServiceUnitOfWork.DataAccessService.Add(son);
        }

        /// <summary>
        /// Reconciles the details linked to the received line with the quantity received. Example:
        /// 5 linked and 3 received gives a difference of 2, so details 4 and 5 are unlinked; 2
        /// linked and 4 received gives -2, so up to two unlinked details of the same customer and
        /// product are pulled in.
        /// </summary>
        public void LinkPurchaseOrderToSpecialOrder(ReceivedItem receivedItem)
        {
            using (this.ServiceDataAccessHandle)
            {
                // The cast yields null when the context is not TALLARIOEntities; the email ID
                // write-back is then skipped, but the same value is still passed to
                // UpdateQuantityCommitted at the end.
                var dbContext = this.DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
                ISpecialOrderDataService specialOrderDataService = this.ResolveDataService<ISpecialOrderDataService>();
                var specialOrderDetails = specialOrderDataService.GetSpecialOrderDetailToLinkPurchaseOrder(receivedItem.PurchaseOrderDetailID);
                var qtyReceived = receivedItem.QtyReceived;
                // Positive means more details are linked than units arrived; negative means units
                // are left over for other open orders.
                var difference = specialOrderDetails.Count - qtyReceived;
                if (difference > 0)
                {
                    var count = 1;
                    foreach (var sod in specialOrderDetails)
                    {
                        // Because count starts at 1, the first qtyReceived details in enumeration
                        // order stay linked and the rest keep their old line in
                        // OriginalPurchaseOrderDetailID so they can be relinked later.
                        if (count > qtyReceived)
                        {
                            sod.OriginalPurchaseOrderDetailID = sod.PurchaseOrderDetailID;
                            sod.PurchaseOrderDetail = null;
                            HelperFunctions.UpdateCommonFields(sod);
                        }

                        count++;
                    }

                    // Saving before re-querying makes the list hold only the details still linked
                    // to this line, so the loops below act on them alone.
                    this.DataServiceUnitOfWork.Save();
                    specialOrderDetails = specialOrderDataService.GetSpecialOrderDetailToLinkPurchaseOrder(receivedItem.PurchaseOrderDetailID);
                }
                
                // Starts empty and is filled only at the AddRange below, so the Where that reads
                // it sees no excluded IDs.
                List<long> specialOrderDetailIDsAlreadyCommitted = new List<long>();
                foreach (var sod in specialOrderDetails)
                {
                    // Only details for the received line's product get a notification and email;
                    // other linked details stay linked without being marked received.
                    if (sod.ProductID == receivedItem.PurchaseOrderDetail.ProductID)
                    {
                        this.CreateSpecialOrderReceivingNotification(sod);
                        // Email is attempted only when the customer has a preferred address, and
                        // SendEmail may return null, which skips the write-back.
                        if (sod.SpecialOrder.Customer.PreferredEmail != null)
                        {
                            EmailSentModel sendEmailResult =
                                this.ServiceLocator.GetInstance<ISpecialOrderReceivedEmailModel>().SendEmail(sod.SpecialOrderDetailID);

                            if (sendEmailResult != null && dbContext != null)
                            {
                                // Re-reads the detail on the context scoped to this company and
                                // store and requires it to be active; First throws if no such row
                                // exists. SaveChanges on the shared context also commits any
                                // changes already pending on it, such as the queued notification.
                                dbContext.SpecialOrderDetails.First(spod => spod.SpecialOrderDetailID == sod.SpecialOrderDetailID && spod.CompanyID == this.CompanyId && spod.StoreID == this.StoreId && spod.Active).EmailSentID =
                                    sendEmailResult.EmailSentID;
                                dbContext.SaveChanges();
                                // A failed send is shown to the user as a modal info dialog; any
                                // exception from resolving or showing the dialog is swallowed so
                                // receiving carries on with the next detail.
                                if (sendEmailResult.SentStatus == Axis.Shared.Common.Enums.EmailStatusEnum.Failed)
                                {
                                    try
                                    {
                                        var dialogService = this.ServiceLocator.GetInstance<IDialogService>();
                                        if (dialogService != null)
                                        {
                                            dialogService.ShowSecondModalDialog(new InfoDialogViewModel { Message = $"Email Failed - {sendEmailResult.EmailExceptionReason}" }, () => { });
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
                
                // Only the first detail is used here: its product comes from Product or, failing
                // that, the firearm inventory's product.
                if (specialOrderDetails.Any())
                {
                    var specialOrderDetail = specialOrderDetails.First();
                    var product = specialOrderDetail.Product ?? specialOrderDetail.FirearmInventory?.Product;
                    if (product != null)
                    {
                        if (specialOrderDetail.SpecialOrder != null && specialOrderDetail.SpecialOrder.SpecialOrderDetails.Any())
                        {

                            var outstandingSpecialOrderDetails = specialOrderDetail.SpecialOrder.SpecialOrderDetails.Where(so => !specialOrderDetailIDsAlreadyCommitted.Contains(so.SpecialOrderDetailID)).ToList();
                            // Example: an order with 4 details and 2 units received adds the first
                            // 2 detail IDs.
                            var value = Math.Min(outstandingSpecialOrderDetails.Count(), qtyReceived);
                            specialOrderDetailIDsAlreadyCommitted.AddRange(outstandingSpecialOrderDetails.Select(so => so.SpecialOrderDetailID).Take(value));
                        }
                        this.DataServiceUnitOfWork.DataAccessService.Update(product);
                    }
                    else
                    {
                        // With no product found, the first detail loses its link to the
                        // purchase-order line instead.
                        specialOrderDetail.PurchaseOrderDetailID = null;
                        HelperFunctions.UpdateCommonFields(specialOrderDetail);
                    }
                }

                // Leftover units are given to this customer's other open orders for the same
                // product that have no purchase-order line yet.
                if (difference < 0)
                {
                    if (specialOrderDetails.Any())
                    {
                        var specialOrderDetail = specialOrderDetails.First();
                        // SpecialOrder must be loaded here; a null ProductID becomes 0 in the
                        // filter below.
                        var customerID = specialOrderDetail.SpecialOrder.CustomerID;
                        var productId = specialOrderDetail.ProductID.GetValueOrDefault();
                        var specialOrderNoneStarted = this.DataServiceUnitOfWork.DataAccessService
                            .All<SpecialOrder>()
                            .Where(so => so.CustomerID == customerID && so.Active && !so.Completed)
                            .SelectMany(so => so.SpecialOrderDetails)
                            .Where(sodt => sodt.PurchaseOrderDetail == null
                                           && sodt.ProductID == productId
                                           && sodt.Active);

                        // Example: difference -2 takes at most two matching details; each is
                        // linked to the received line and gets a notification but no email.
                        foreach (var noneStartedSpecialOrderDetail in specialOrderNoneStarted.Take(difference * -1))
                        {
                            noneStartedSpecialOrderDetail.PurchaseOrderDetailID = receivedItem.PurchaseOrderDetailID;
                            this.CreateSpecialOrderReceivingNotification(noneStartedSpecialOrderDetail);
                        }
                    }
                }

                // The final save runs before the committed quantity is recomputed so the
                // recomputation sees the new links.
                this.DataServiceUnitOfWork.Save();
                receivedItem.PurchaseOrderDetail.Product.UpdateQuantityCommitted(dbContext);
            }
       }

        public CustomerModel GetSpecialOrderCustomerByPurchaseOrderDetailId(long purchaseOrderDetailId)
        {
            using (this.ServiceDataAccessHandle)
            {
                return this.ResolveDataService<ISpecialOrderDataService>().GetSpecialOrderCustomerByPurchaseOrderDetailId(purchaseOrderDetailId);
            }
        }

        /// <summary>
        /// Runs without ServiceDataAccessHandle and throws if the product ID is not found. A detail
        /// qualifies when its order is not completed, it is active and not received, and the order
        /// has a payment whose transaction details include an active one on an active transaction
        /// with status "C".
        /// </summary>
        public List<SpecialOrderDetailModel> GetPendingSpecialOrderDetailsByProductId(long productId)
        {
            var product = this.DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId);
            var specialOrders = new List<SpecialOrderDetailModel>();

            foreach (var specialOrderDetail in
                product.SpecialOrderDetails
                    .Where(sod => !sod.SpecialOrder.Completed && !sod.Received && sod.Active && sod.SpecialOrder.SpecialOrderPayments.Any(sop => sop.TransactionDetails.Any(d => d.Active && d.Transaction.Active && d.Transaction.TransactionStatus == "C")))
                    .ToList())
            {
                if (!specialOrderDetail.SpecialOrder.Completed && !specialOrderDetail.Received && specialOrderDetail.Active)
                {
                    // Customer name and order date each cost separate GetById lookups per detail.
                    var specialOrderModel = new SpecialOrderDetailModel
                    {
                        CompanyId = specialOrderDetail.CompanyID,
                        StoreId = specialOrderDetail.StoreID,
                        Id = specialOrderDetail.SpecialOrderDetailID,
                        CustomerId = specialOrderDetail.SpecialOrder.CustomerID,
                        CustomerName = this.GetSpecialOrderCustomerName(specialOrderDetail.SpecialOrderID),
                        SpecialOrderID = specialOrderDetail.SpecialOrderID,
                        IsReceived = specialOrderDetail.Received,
                        IsOrdered = specialOrderDetail.Ordered,
                        ProductID = specialOrderDetail.ProductID,
                        PurchaseOrderDetailID = specialOrderDetail.PurchaseOrderDetailID,
                        SpecialOrderDate = this.DataServiceUnitOfWork.DataAccessService.GetById<SpecialOrder>(specialOrderDetail.SpecialOrderID).SpecialOrderDate,
                        UPC = specialOrderDetail.UPC
                    };
                    specialOrders.Add(specialOrderModel);
                }
            }

            return specialOrders;
        }

        /// <summary>
        /// Returns an empty string when the order's CustomerID is not positive, otherwise the
        /// customer's FullName; an unknown special order ID throws on the first lookup.
        /// </summary>
        private string GetSpecialOrderCustomerName(long specialOrderId)
        {
            string customerName = string.Empty;
            var customerID = this.DataServiceUnitOfWork.DataAccessService.GetById<SpecialOrder>(specialOrderId).CustomerID;
            if (customerID > 0)
            {
                customerName = this.DataServiceUnitOfWork.DataAccessService.GetById<Customer>(customerID).FullName;
            }

            return customerName;
        }

        /// <summary>
        /// The IsUpdate flag, not whether the row was found, picks between stamping an existing row
        /// and adding a new one. Only Ordered, Received and the purchase-order link come from the
        /// model; company and store always come from application settings.
        /// </summary>
        public void UpdateSpecialOrderDetail(SpecialOrderDetailModel model)
        {
            using (this.ServiceDataAccessHandle)
            {
                var specialOrderDetail = this.DataServiceUnitOfWork.DataAccessService.GetById<SpecialOrderDetail>(model.Id)
                                            ?? new SpecialOrderDetail();
                specialOrderDetail.CompanyID = this.ApplicationSettingsHelper.GetCompanyId();
                specialOrderDetail.StoreID = this.ApplicationSettingsHelper.GetStoreId();
                specialOrderDetail.Ordered = model.IsOrdered;
                specialOrderDetail.Received = model.IsReceived;
                specialOrderDetail.PurchaseOrderDetailID = model.PurchaseOrderDetailID;
                if (model.IsUpdate)
                {
                    HelperFunctions.UpdateCommonFields(specialOrderDetail);
                }
                else
                {
                    HelperFunctions.SetCommonFields(specialOrderDetail);
                    this.DataServiceUnitOfWork.DataAccessService.Add(specialOrderDetail);
                }

                this.DataServiceUnitOfWork.Save();
            }
        }

        public ICollection<CustomerModel> GetAllSpecialOrderCustomersByPurchaseOrderDetailId(long purchaseOrderDetailId)
        {
            using (this.ServiceDataAccessHandle)
            {
                return this.ResolveDataService<ISpecialOrderDataService>().GetAllSpecialOrderCustomersByPurchaseOrderDetailId(purchaseOrderDetailId);
            }
        }

        public IList<SpecialOrderReportUIModel> GetOpenSpecialOrdersByDateRange(
            DateTime startDate,
            DateTime endDate,
            bool showOutstandingOnly)
        {
            using (this.ServiceDataAccessHandle)
            {
                // ToList runs the query and translation while the data handle is still open.
                return
                    this.ResolveDataService<ISpecialOrderDataService>()
                        .GetOpenSpecialOrdersByDateRange(startDate, endDate, showOutstandingOnly)
                        .Select(x => SpecialOrderReportTranslator.ToUiModel(x)).ToList();
            }
        }

        /// <summary>
        /// Moves every active row that was unlinked from purchaseOrderDetailID and is still
        /// unlinked onto newPODetailID, clearing the saved original so it cannot be moved again.
        /// With no matches, Save still runs with nothing changed.
        /// </summary>
        public void UpdateSpecialOrderWithNewPODetailID(long purchaseOrderDetailID, long newPODetailID)
        {
            using (this.ServiceDataAccessHandle)
            {
                var specialOrderDetails =
                    this.DataServiceUnitOfWork.DataAccessService.All<SpecialOrderDetail>()
                        .Where(
                            sodt =>
                                sodt.OriginalPurchaseOrderDetailID == purchaseOrderDetailID && sodt.PurchaseOrderDetailID == null
                                && sodt.Active);

                if (specialOrderDetails == null)
                {
                    return;
                }

                foreach (var specialOrderDetail in specialOrderDetails)
                {
                    specialOrderDetail.PurchaseOrderDetailID = newPODetailID;
                    specialOrderDetail.OriginalPurchaseOrderDetailID = null;
                    HelperFunctions.UpdateCommonFields(specialOrderDetail);
                }

                this.DataServiceUnitOfWork.Save();
            }
        }

        /// <summary>
        /// Single-row form of the relink; an unknown ID returns without saving.
        /// </summary>
        public void UpdateSpecialOrderWithNewPODetailIDByID(long specialOrderDetailID, long newPODetailID)
        {
            using (this.ServiceDataAccessHandle)
            {
                var sod = this.DataServiceUnitOfWork.DataAccessService.GetById<SpecialOrderDetail>(specialOrderDetailID);

                if (sod == null)
                {
                    return;
                }

                sod.OriginalPurchaseOrderDetailID = null;
                sod.PurchaseOrderDetailID = newPODetailID;
                HelperFunctions.UpdateCommonFields(sod);
                this.DataServiceUnitOfWork.Save();
            }
        }

        /// <summary>
        /// Each entry is reloaded by ID and the loaded entity is changed; IDs that no longer exist
        /// are skipped. The current link is kept in OriginalPurchaseOrderDetailID so
        /// UpdateSpecialOrderWithNewPODetailID can relink these rows to a replacement line.
        /// </summary>
        public void RemovePurchaseOrderLinks(List<SpecialOrderDetail> specialOrderDetails)
        {
            using (this.ServiceDataAccessHandle)
            {
                foreach (var specialOrderDetail in specialOrderDetails)
                {
                    var sod =
                        this.DataServiceUnitOfWork.DataAccessService.GetById<SpecialOrderDetail>(
                            specialOrderDetail.SpecialOrderDetailID);

                    if (sod != null)
                    {
                        sod.OriginalPurchaseOrderDetailID = sod.PurchaseOrderDetailID;
                        sod.PurchaseOrderDetailID = null;
                        HelperFunctions.UpdateCommonFields(sod);
                    }
                }

                this.DataServiceUnitOfWork.Save();
            }
        }

        /// <summary>
        /// Unlike RemovePurchaseOrderLinks, this resets the ordered, received and delivered flags
        /// and keeps no original link, so these details are not found by
        /// UpdateSpecialOrderWithNewPODetailID afterwards.
        /// </summary>
        public void RemovePurchaseOrderDetail(PurchaseOrderDetail podItem)
        {
            using (this.ServiceDataAccessHandle)
            {
                var dbContext = this.DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
                
                var specialOrderDetails = this.ResolveDataService<ISpecialOrderDataService>()
                    .GetSpecialOrderDetailToLinkPurchaseOrder(podItem.PurchaseOrderDetailID);

                foreach (var specialOrderDetail in specialOrderDetails)
                {
                    specialOrderDetail.Ordered = false;
                    specialOrderDetail.Received = false;
                    specialOrderDetail.Delivered = false;
                    // Clearing the navigation property lets Entity Framework clear the foreign key
                    // when the unit of work saves.
                    specialOrderDetail.PurchaseOrderDetail = null;
                    HelperFunctions.UpdateCommonFields(specialOrderDetail);
                }

                this.DataServiceUnitOfWork.Save();
                // The committed quantity is recomputed after the save so it reflects the removed
                // links.
                podItem.Product.UpdateQuantityCommitted(dbContext);
            }
        }
    }
}
