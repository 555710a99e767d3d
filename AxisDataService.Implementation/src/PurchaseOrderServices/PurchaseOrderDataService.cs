/*
 * Reads and changes purchase orders and their detail lines through DataAccessService. Most queries
 * are limited to the current company and store. The read methods find pending POs, on-order detail
 * lines, open POs for a vendor (filtered and turned into models), and check for duplicate PO
 * numbers. The write paths delete a whole PO, or apply quantities entered in the UI to detail
 * lines. Both delete dependent rows first, save, then update the quantity on order of each
 * affected product. The _removeReceivedItems field is set by each public write entry point before
 * the private delete helpers read it.
 */
using FenveNor.Services.Core;
using EnumZenlaNexStage = AxisBusinessService.Model.Enums.EnumZenlaNexStage;
using PurchaseOrderType = Axis.Shared.Common.Enums.PurchaseOrderType;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;
using AxisConstantLibrary;
using AxisDataService.Interfaces.PurchaseOrderServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using Axis.Shared.Common.Helpers;

namespace AxisDataService.Implementation.PurchaseOrderServices
{
    using Product = TALLARIO.DataLayer.Product;
    /// <summary>
    /// NonShared creation gives each MEF import its own instance, so the _removeReceivedItems flag
    /// is not shared between importers.
    /// </summary>
    [Export(typeof(IPurchaseOrderDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PurchaseOrderDataService : DataServiceBase, IPurchaseOrderDataService
    {
        /// <summary>
        /// Tells DeletePurchaseOrderDetail whether a detail's received items (and their serial
        /// items) are deleted with it. DeletePO sets it from its argument and
        /// RemoveListOfPurchaseOrderDetails sets it to true. The value stays set after the call
        /// returns.
        /// </summary>
        private bool _removeReceivedItems;

        public PurchaseOrder GetPurchaseOrderByPONumber(string poNumber)
        {
            var companyID = ApplicationSettingsHelper.GetCompanyId();
            var storeID = ApplicationSettingsHelper.GetStoreId();
            var purchaseOrders = this.DataAccessService.All<PurchaseOrder>().Include(d => d.PurchaseOrderDetails).Where(p => p.CompanyID == companyID && p.Active && p.StoreID == storeID).ToList();
            // Returns the first active PO in the current company and store whose number equals
            // poNumber, with its details loaded, or null when none matches.
            return this.DataAccessService.All<PurchaseOrder>().Include(d => d.PurchaseOrderDetails).Where(p => p.CompanyID == companyID && p.Active && p.StoreID == storeID && p.PurchaseOrderNumber == poNumber).FirstOrDefault();
        }

        /// <summary>
        /// Returns a list of Purchase Orders that are still
        /// pending completion.
        /// Pending criteria are detailed in comments below.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.ICollection<PurchaseOrder> GetPendingPurchaseOrders()
        {
            // A PO counts as pending when it is active, is UserCreated or Generic, and none of
            // Emailed, Faxed or OtherTrx is set. Each detail's InvoicedItem is loaded too.
            var companyID = ApplicationSettingsHelper.GetCompanyId();
            var storeID = ApplicationSettingsHelper.GetStoreId();

            //The PoType of a PO can be Standard (UserCreated) or Direct (Generic)
            return this.DataAccessService
                .All<PurchaseOrder>()
                .Include(i => i.PurchaseOrderDetails)
                .Include(i => i.PurchaseOrderDetails.Select(pod => pod.InvoicedItem)) // Include related InvoicedItems
                .Where(n => n.CompanyID == companyID
                    && n.StoreID == storeID
                    && (n.POType == (int)PurchaseOrderType.UserCreated || n.POType == (int)PurchaseOrderType.Generic)
                    && n.Active
                    && n.Emailed == null
                    && n.Faxed == null
                    && n.OtherTrx == null
                ).ToList();
        }

        /// <summary>
        /// Returns a list of Purchase Order details on order
        /// but not yet fully received.
        /// </summary>
        /// <returns></returns>
        public ICollection<PurchaseOrderDetail> GetOnOrderPurchaseOrderDetails(long productId)
        {
            var companyID = ApplicationSettingsHelper.GetCompanyId();
            var storeID = ApplicationSettingsHelper.GetStoreId();


            // A line counts as on order when its PO is active, has been sent by any channel or is
            // flagged ConsiderOnOrder, is not fully received, and is not set to ignore quantity on
            // order. A null IsFullyReceived or IgnoreQtyOnOrder passes like false.
            return this.DataAccessService
                .All<PurchaseOrderDetail>()
                .Where(pod => pod.PurchaseOrder.Active
                    && pod.CompanyID == companyID
                    && pod.StoreID == storeID
                    && pod.ProductID == productId
                    && (pod.PurchaseOrder.Emailed.HasValue || pod.PurchaseOrder.Faxed.HasValue ||
                        pod.PurchaseOrder.OtherTrx.HasValue || pod.PurchaseOrder.ConsiderOnOrder)
                    && (pod.PurchaseOrder.IsFullyReceived == false || pod.PurchaseOrder.IsFullyReceived == null)
                    && (pod.PurchaseOrder.IgnoreQtyOnOrder != true ||
                        pod.PurchaseOrder.IgnoreQtyOnOrder == null)
                ).ToList();
        }

        public void DeletePO(long purchaseOrderID, bool removeReceivedItems = false)
        {
            this._removeReceivedItems = removeReceivedItems;
            // The flag is set before any detail is deleted because DeletePurchaseOrderDetail reads
            // it.
            var po = this.DataAccessService.GetById<PurchaseOrder>(purchaseOrderID);
            // The products are captured before the details are deleted. A product that appears on
            // several lines is listed once per line, so its quantity on order is updated once per
            // line.
            var productList = po.PurchaseOrderDetails.Where(pod => pod.Product != null).Select(pod => pod.Product).ToList();
            
            // ToList takes a copy, so deleting entities does not change the collection being
            // enumerated. Received items go only when removeReceivedItems is true; otherwise they
            // stay in place.
            po.PurchaseOrderDetails.ToList().ForEach(DeletePurchaseOrderDetail);
            po.ReceivingActivityLog.ToList().ForEach(DeleteReceivingActivityLog);
            this.DataAccessService.Delete(po);
            // The deletions are committed before the quantity update runs, and UpdateQtyOnOrder
            // then saves a second time.
            this.DataAccessService.SaveChanges();

            // The cast yields null if the context is not TALLARIOEntities; that null is passed on to
            // UpdateQuantityOnOrder as is.
            var context = DataAccessService.DbContext as TALLARIOEntities;
            UpdateQtyOnOrder(productList, context);
        }

        private void DeleteReceivingActivityLog(ReceivingActivityLog receivingActivityLog)
        {
            this.DataAccessService.Delete(receivingActivityLog);
        }

        public void RemoveListOfPurchaseOrderDetails(IList<PurchaseOrderDetail> purchaseOrderDetails)
        {
            // Every line with a zero or negative quantity ordered is deleted here, so its received
            // items are always deleted with it.
            this._removeReceivedItems = true;

            var productList = purchaseOrderDetails.Where(pod => pod.Product != null).Select(pod => pod.Product).ToList();
            foreach (var detail in purchaseOrderDetails)
            {
                // The tracked entity is loaded by id and the UI values are copied onto it. The
                // incoming object is only read.
                var poDetail = this.DataAccessService.GetById<PurchaseOrderDetail>(detail.PurchaseOrderDetailID);
                // Set qty ordered from UI
                poDetail.QtyOrdered = detail.QtyOrdered;
                // Compare qty acknowledge and qty received for adjustment
                var qtyReceivedChanged = poDetail.QtyAcknowledged != detail.QtyReceived;
                // Set qty received and qty acknowledged to qty received from UI
                poDetail.QtyReceived = detail.QtyReceived;
                poDetail.QtyAcknowledged = detail.QtyReceived;

                // Example: ordered 0 deletes the line, whatever was received. Ordered 10 with a
                // changed received quantity rebuilds the received item instead.
                if (poDetail.QtyOrdered <= 0)
                {
                    this.DeletePurchaseOrderDetail(poDetail);
                }
                else if (qtyReceivedChanged)
                {
                    // This gets the UI-supplied detail, not the loaded entity, so it reads
                    // Product, ReceivedItems and EstimatedCost from that object.
                    AdjustReceivedItem(detail);
                }
            }

            // A single save commits every edit, deletion and new received item made in the loop.
            this.DataAccessService.SaveChanges();
            var context = DataAccessService.DbContext as TALLARIOEntities;
            UpdateQtyOnOrder(productList, context);
        }

        private void AdjustReceivedItem(PurchaseOrderDetail purchaseOrderDetail)
        {
            // Firearms and serialized non-firearms are skipped entirely, so their received items
            // are left unchanged.
            if (!purchaseOrderDetail.Product.IsFirearm && 
                !purchaseOrderDetail.Product.IsSerialNonFireArm)
            {
                // Receive the item using existing product
                purchaseOrderDetail.ReceivedItems.ToList().ForEach(DeleteReceivedItem);
                // The existing received items are replaced by one new row. A null QtyReceived
                // becomes 0, a null EstimatedCost becomes cost 0.00, and the price is the
                // product's current price. Nothing is saved here; the caller's SaveChanges commits
                // it.
                var receivedItem = new ReceivedItem
                {
                    QtyReceived = purchaseOrderDetail.QtyReceived ?? 0,
                    PurchaseOrderDetailID = purchaseOrderDetail.PurchaseOrderDetailID,
                    Active = true,
                    ReceivedCost = purchaseOrderDetail.EstimatedCost ?? (decimal) 0.00,
                    Price = purchaseOrderDetail.Product.Price,
                };

                receivedItem.SetCommonFields();
                this.DataAccessService.Add(receivedItem);
            }
        }

        private void UpdateQtyOnOrder(List<Product> podProducts, TALLARIOEntities context)
        {
            // Each product updates its own quantity on order using the given context. With an
            // empty list only SaveChanges runs.
            podProducts.ForEach(p => p.UpdateQuantityOnOrder(context));
            this.DataAccessService.SaveChanges();
        }

        private void DeletePurchaseOrderDetail(PurchaseOrderDetail p)
        {
            // Linked special order details are detached rather than deleted, so they stay after
            // the line is removed.
            p.SpecialOrderDetails.ToList().ForEach(s => s.PurchaseOrderDetail = null);
            if (_removeReceivedItems) { p.ReceivedItems.ToList().ForEach(DeleteReceivedItem); }
            // Only marks the line for deletion. The caller decides when changes are saved.
            this.DataAccessService.Delete(p);
        }

        private void DeleteReceivedItem(ReceivedItem receivedItem)
        {
            // Serial items are deleted before their parent received item.
            receivedItem.ReceivedSerialItems.ToList().ForEach(DeleteReceivedSerialItem);
            this.DataAccessService.Delete(receivedItem);
        }

        private void DeleteReceivedSerialItem(ReceivedSerialItem receivedSerialItem)
        {
            this.DataAccessService.Delete(receivedSerialItem);
        }

        /// <summary>
        /// Starts from Queries.PurchaseOrdersByVendor for the vendor and date range. It keeps POs
        /// that were emailed or faxed, and POs sent by another channel only while they are not
        /// fully received. All filters are composed on the query before the Includes and ToList, so
        /// they run in the database query.
        /// </summary>
        public List<PurchaseOrderModel> GetOpenPurchaseOrdersByVendor(PurchaseOrderByVendorRequest request, ProductSearchRequest productSearchRequest)
        {
            // only include open POs
            var purchaseOrdersByVendor = Queries.PurchaseOrdersByVendor.Invoke(
                this.DataAccessService, 
                CompanyId, 
                StoreId, 
                request.VendorId, 
                request.StartDate, 
                request.EndDate);
                // POs are considered active if they have been emailed, faxed or otherwise transmitted
            purchaseOrdersByVendor = purchaseOrdersByVendor.Where(po => po.Emailed != null || 
                                                                        po.Faxed != null || 
                                                                        (po.OtherTrx != null && 
                                                                            (po.IsFullyReceived == null || 
                                                                                po.IsFullyReceived == false)));

            // searching by PO number
            if (!string.IsNullOrEmpty(request.PONumber))
            {
                // Both sides are upper-cased, so the match ignores case but is otherwise exact.
                purchaseOrdersByVendor = purchaseOrdersByVendor.Where(po => po.PurchaseOrderNumber.ToUpper() == request.PONumber.ToUpper());
            }
            
            // Product filters apply only when a request with a non-empty identifier is given. Each
            // one keeps POs with at least one detail whose field contains the identifier. A
            // SearchBy value not listed here leaves the query unchanged.
            if (productSearchRequest != null && !string.IsNullOrEmpty(productSearchRequest.Identifier))
            {
                switch (productSearchRequest.SearchBy)
                {
                    case ProductSearchOptions.SearchByUpc:
                        purchaseOrdersByVendor = purchaseOrdersByVendor
                            .Where(x => x.PurchaseOrderDetails.Any(y => y.UPC.Contains(productSearchRequest.Identifier)));
                        break;
                    case ProductSearchOptions.SearchByItemNumber:
                        purchaseOrdersByVendor = purchaseOrdersByVendor
                            .Where(x => x.PurchaseOrderDetails.Any(y => y.Product.ItemNmbr.Contains(productSearchRequest.Identifier)));
                        break;
                    case ProductSearchOptions.SearchByManufacturingNumber:
                        purchaseOrdersByVendor = purchaseOrdersByVendor
                            .Where(x => x.PurchaseOrderDetails.Any(y => y.Product.ManufacturerReference.Contains(productSearchRequest.Identifier)));
                        break;
                    case ProductSearchOptions.SearchByVendorNumber:
                        purchaseOrdersByVendor = purchaseOrdersByVendor
                            .Where(x => x.PurchaseOrderDetails.Any(y => y.Product.ProductVendors.Any(z => z.VendorPartNumber.Contains(productSearchRequest.Identifier))));
                        break;
                }
            }

            // Unknown means no stage filter. The stage is copied into a local so the lambda
            // captures an int rather than the request.
            if (request.ZenlaNexStage != (int) EnumZenlaNexStage.Unknown)
            {
                int zenlaNexStage = request.ZenlaNexStage;
                purchaseOrdersByVendor
                    = purchaseOrdersByVendor.Where(po => po.ZenlaNexStage == zenlaNexStage);
            }

            // ToList runs the filtered query once and loads the vendor, the employee, the details,
            // each detail's product with the listed related data, and the received items.
            var loadedPurchaseOrders = purchaseOrdersByVendor
                .Include(x => x.Vendor)
                .Include(x => x.Employee)
                .Include(x => x.PurchaseOrderDetails)
                .Include(x => x.PurchaseOrderDetails.Select(pod => pod.Product))
                .Include(x => x.PurchaseOrderDetails.Select(pod => pod.Product).Select(p => p.ProductVendors))
                .Include(x => x.PurchaseOrderDetails.Select(pod => pod.Product).Select(p => p.DepartmentAttribute))
                .Include(x => x.PurchaseOrderDetails.Select(pod => pod.Product).Select(p => p.ItemAttribute))
                .Include(x => x.PurchaseOrderDetails.Select(pod => pod.Product).Select(p => p.ManufacturerAttribute))
                .Include(x => x.PurchaseOrderDetails.Select(pod => pod.Product).Select(p => p.SerialUPCs))
                .Include(x => x.PurchaseOrderDetails.Select(pod => pod.Product).Select(p => p.FirearmInventories.Select(fi => fi.InboundFirearms)))
                .Include(x => x.PurchaseOrderDetails.Select(pod => pod.Product).Select(p => p.RangeClassTypes))
                .Include(x => x.PurchaseOrderDetails.Select(pod => pod.Product).Select(p => p.Memberships))
                .Include(x => x.PurchaseOrderDetails.Select(pod => pod.Product).Select(p => p.LaneProducts))
                .Include(x => x.PurchaseOrderDetails.Select(pod => pod.ReceivedItems))
                .ToList();

            // This join runs in memory over the loaded list and is an inner join, so a PO whose
            // UpdateUserID matches no employee is dropped. noQuantityReceived is true when no
            // detail, active or not, has a received item with a nonzero quantity. Example: a
            // single received item with QtyReceived 0 still gives None.
            var purchaseOrderRows = (from po in loadedPurchaseOrders
                                     join user in this.DataAccessService.NoTracking<Employee>() on po.UpdateUserID equals user.EmployeeID
                                     let vendorName = po.Vendor != null ? po.Vendor.VendorName : ""
                                     let employeeName = po.Employee != null ? po.Employee.LastName : ""
                                     let noQuantityReceived = !po.PurchaseOrderDetails.Any(pod => pod.ReceivedItems.Any(ri => ri.QtyReceived != 0))
                                     select new
                                     {
                                         // Only active details become detail models, although the
                                         // received status above looks at all details.
                                         PurchaseOrder = po,
                                         VendorName = vendorName,
                                         EmployeeName = employeeName,
                                         NoQtyReceived = noQuantityReceived,
                                         UpdateUserID = user.EmployeeID,
                                         UpdateUserName = user.FirstName + " " + user.LastName,
                                         PurchaseOrderDetails = po.PurchaseOrderDetails.Where(x => x.Active)
                                     }).ToList();

            return purchaseOrderRows
                .Select(x =>
                {
                    var poModel = x.PurchaseOrder.ConvertToModel();
                    poModel.EmployeeLastName = x.EmployeeName;
                    poModel.Vendor = new VendorModel { VendorName = x.VendorName };
                    poModel.ReceivedStatus = x.NoQtyReceived ? PurchaseOrderReceivedStatus.None : PurchaseOrderReceivedStatus.ItemsReceived;
                    poModel.PurchaseOrderDetails = new System.Collections.ObjectModel.ObservableCollection<PurchaseOrderDetailModel>(x.PurchaseOrderDetails.Select(y => y.ConvertToModel())).ToList();
                    // Rows last updated by the user whose full name is "DONOTDELETE BATCH" are
                    // reported as "System" with user id 0.
                    poModel.UpdateUserID = x.UpdateUserName == "DONOTDELETE BATCH" ? 0 : x.UpdateUserID;
                    poModel.UpdateUserName = x.UpdateUserName == "DONOTDELETE BATCH" ? "System" : x.UpdateUserName;
                    return poModel;
                })
                .ToList();
        }

        /// <summary>
        /// Not limited to company or store. "Latest" means the highest PurchaseOrderID, and the
        /// result is null when no active PO has an active line with this UPC.
        /// </summary>
        public string GetLastDeliveringVendorFromUPC(string ProductUPC)
        {
            //Get vendor of the latest active PO holding the UPC
            return
                this.DataAccessService.All<PurchaseOrder>()
                    .Where(po => po.Active &&
                                 po.PurchaseOrderDetails.Where(pd => pd.Active)
                                 .Any(pd => pd.UPC == ProductUPC))
                    .OrderByDescending(po => po.PurchaseOrderID)
                    .Select(po => po.Vendor.VendorName)
                    .FirstOrDefault();
        }

        public long GetProductID(long purchaseOrderDetailId)
        {
            // First throws InvalidOperationException when no detail has this id.
            return
                this.DataAccessService.All<PurchaseOrderDetail>()
                    .Where(pd => pd.PurchaseOrderDetailID == purchaseOrderDetailId)
                    .Select(pd => pd.ProductID)
                    .First();
        }

        public bool IsPONumberDuplicateForVendor(string poNumber, int vendorId, long currentPurchaseOrderId)
        {
            // The current PO is excluded so that it does not count as a duplicate of itself. The
            // number comparison ignores case because both sides are upper-cased.
            return this.DataAccessService.NoTracking<PurchaseOrder>()
                .Any(x => x.CompanyID == CompanyId &&
                          x.StoreID == StoreId &&
                          x.Active &&
                          x.VendorID == vendorId &&
                          x.PurchaseOrderNumber.ToUpper() == poNumber.ToUpper() &&
                          x.PurchaseOrderID != currentPurchaseOrderId);
        }

        public List<string> PoNumbersForVendor(int vendorId, long currentPurchaseOrderId)
        {
            // Returns the numbers of the vendor's other active POs in this company and store,
            // excluding currentPurchaseOrderId.
            return this.DataAccessService.NoTracking<PurchaseOrder>().Where(x =>
                            x.CompanyID == CompanyId &&
                            x.StoreID == StoreId &&
                            x.Active &&
                            x.VendorID == vendorId &&
                            x.PurchaseOrderID != currentPurchaseOrderId)
                .Select(x => x.PurchaseOrderNumber).ToList();
        }

        public IEnumerable<string> PoNumbersForVendorWithList(int vendorId, List<long> currentPurchaseOrderIds)
        {
            // Excludes every id in currentPurchaseOrderIds. With an empty list, All is true, so
            // every active PO of the vendor is returned.
            return this.DataAccessService.NoTracking<PurchaseOrder>().Where(x =>
                            x.CompanyID == CompanyId &&
                            x.StoreID == StoreId &&
                            x.Active &&
                            x.VendorID == vendorId &&
                            currentPurchaseOrderIds.All(po => po != x.PurchaseOrderID))
                .Select(x => x.PurchaseOrderNumber).ToList();
        }

        public bool IsAnyPurchaseOrderPending(bool submitFailed = false)
        {
            // Uses the same pending rule as GetPendingPurchaseOrders, but only tests whether such
            // a PO exists.
            var query = this.DataAccessService.NoTracking<PurchaseOrder>().Where(po =>
                           po.CompanyID == CompanyId &&
                           po.StoreID == StoreId &&
                           po.Active &&
                           po.Emailed == null &&
                           po.Faxed == null &&
                           po.OtherTrx == null &&
                           (po.POType == (int)PurchaseOrderType.UserCreated || po.POType == (int)PurchaseOrderType.Generic));

            // When submitFailed is true, only pending POs at the SubmitFailed stage count.
            if (submitFailed)
            {
                query = query.Where(po => po.ZenlaNexStage == (int) EnumZenlaNexStage.SubmitFailed);
            }


            return query.Any();
        }
    }
}
