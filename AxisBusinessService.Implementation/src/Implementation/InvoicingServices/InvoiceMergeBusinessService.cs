/*
 * Links child vendor invoices to a parent and then consolidates them. MergeInvoices writes the
 * parent link onto each child in one bulk update. FinalizeMerge then moves the combined line items
 * onto the parent, points purchase order details at those items, and marks every child inactive
 * and merged, all before a single SaveChanges. MergeLineItems is a separate in-memory step that
 * collapses view rows sharing a UPC and invoice cost. UnMergeInvoice clears one invoice's parent
 * link.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.InvoicingServices;
using AxisCommonModel.Views;
using AxisDataService.Interfaces.InvoicingServices;
using VALSAVEX.Common.Infrastructure.Resources;
using AxisBusinessService.Model.Invoicing;

namespace AxisBusinessService.Implementation.InvoicingServices
{
    [Export(typeof(IInvoiceMergeBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class InvoiceMergeBusinessService : BusinessServiceBase, IInvoiceMergeBusinessService
    {
        /// <summary>
        /// Each child gets a stub VendorInvoice that carries only its ID and the new parent ID. An
        /// empty Children list passes an empty list to BulkUpdate. This method never calls
        /// SaveChanges itself.
        /// </summary>
        public void MergeInvoices(MergeInvoicesRequest request)
        {
            using (ServiceDataAccessHandle)
            {
                var invoicesToUpdate = new List<VendorInvoice>();
                foreach (var childInvoiceId in request.Children)
                {
                    invoicesToUpdate.Add(new VendorInvoice()
                    {
                        VendorInvoiceID = childInvoiceId,
                        ParentVendorInvoiceID = request.ParentInvoiceID
                    });
                }
                // The property expression names ParentVendorInvoiceID as the field to write,
                // because the stubs' other properties hold only defaults.
                DataServiceUnitOfWork.DataAccessService.BulkUpdate(invoicesToUpdate, invoice => invoice.ParentVendorInvoiceID);
            }
        }

        /// <summary>
        /// Copies every invoiced item reported for this invoice onto it and relinks the purchase
        /// order details. Child invoices are retired in the same unit of work, so one SaveChanges
        /// writes everything.
        /// </summary>
        public void FinalizeMerge(long invoiceId)
        {
            using (ServiceDataAccessHandle)
            {
                // The returned views can carry a VendorInvoiceId other than invoiceId; the loop
                // treats those as items that still belong to another invoice.
                var allItems = ResolveBusinessService<IInvoicingBusinessService>(true).GetInvoicedItemsByVendorInvoiceId(invoiceId);
                var invoice = DataServiceUnitOfWork.DataAccessService.GetById<VendorInvoice>(invoiceId);

                foreach (var item in allItems)
                {
                    InvoicedItem dbInvoiceItem = null;
                    // An item from another invoice gets a new InvoicedItem copied onto this
                    // invoice. An item already on this invoice is loaded, and only its QtyInvoiced
                    // is overwritten from the view.
                    if (item.VendorInvoiceId != invoiceId)
                    {
                        dbInvoiceItem = CreateNewInvoicedItem(invoiceId, item);
                    }
                    else
                    {
                        dbInvoiceItem = DataServiceUnitOfWork.DataAccessService.GetById<InvoicedItem>(item.InvoiceItemId);
                        dbInvoiceItem.QtyInvoiced = item.QtyInvoiced;
                    }

                    // Every purchase order detail behind the view row is repointed, so the details
                    // of a merged row all end up on one InvoicedItem.
                    foreach (var pdId in item.PurchaseOrderDetailIdList)
                    {
                       UpdatePurchaseOrderInvoiceItem(pdId, dbInvoiceItem);
                    }
                }
                // Children are deactivated before the save, so the item and status changes are
                // written together.
                UpdateChildInvoices(invoiceId);
                SaveChanges();
            }
        }

        /// <summary>
        /// Groups rows by UPC, then by InvoiceCost within that UPC. A group with two or more rows
        /// collapses into its first row, which is changed in place; all other rows pass through
        /// untouched. Example: UPC A at cost 5 with quantities 3 and 4 becomes one row with
        /// QtyInvoiced 7. UPC A at costs 5 and 6 stays as two rows.
        /// </summary>
        public List<InvoiceItemProductInfoView> MergeLineItems(List<InvoiceItemProductInfoView> invoiceItems)
        {
            var mergedInvoiceItems = new List<InvoiceItemProductInfoView>();
            foreach (var upcGroup in invoiceItems.GroupBy(i => i.UPC))
            {
                var itemToAdd = upcGroup.First();
                //merge by upc
                if (NeedToMergeGroupItems(upcGroup))
                {
                    foreach (var invoiceCostGroup in upcGroup.GroupBy(ii => ii.InvoiceCost))
                    {
                        if (NeedToMergeGroupItems(invoiceCostGroup))
                        {
                            var firstInGroup = invoiceCostGroup.First();
                            // Prices and discounts take the highest value in the group rather than
                            // a sum.
                            firstInGroup.Price = invoiceCostGroup.Max(a => a.Price);
                            firstInGroup.InvoiceDiscountAmount = invoiceCostGroup.Max(a => a.InvoiceDiscountAmount);
                            firstInGroup.InvoiceDiscountPercent = invoiceCostGroup.Max(a => a.InvoiceDiscountPercent);
                            firstInGroup.ShippingCost = invoiceCostGroup.Max(a => a.ShippingCost);
                            // Every row in this group shares the same InvoiceCost, so Max returns
                            // that shared cost.
                            firstInGroup.InvoiceCost = invoiceCostGroup.Max(a => a.InvoiceCost);
                            firstInGroup.InvoiceAdjustedCost = invoiceCostGroup.Max(a => a.InvoiceAdjustedCost);

                            // Quantities add up across the group, so the merged row stands for all
                            // of them.
                            firstInGroup.QtyInvoiced = invoiceCostGroup.Sum(a => a.QtyInvoiced);
                            firstInGroup.QtyOrdered = invoiceCostGroup.Sum(a => a.QtyOrdered);
                            firstInGroup.QtyReceived = invoiceCostGroup.Sum(a => a.QtyReceived);
                            firstInGroup.QtyReturned = invoiceCostGroup.Sum(a => a.QtyReturned);

                            // The number and ID lists are unioned with duplicates removed, so
                            // FinalizeMerge can relink every detail behind the merged row.
                            firstInGroup.PurchaseOrderNumberList = invoiceCostGroup.SelectMany(i => i.PurchaseOrderNumberList).Distinct().ToList();
                            firstInGroup.VendorOrderNumberList = invoiceCostGroup.SelectMany(i => i.VendorOrderNumberList).Distinct().ToList();
                            firstInGroup.PurchaseOrderDetailIdList = invoiceCostGroup.SelectMany(i => i.PurchaseOrderDetailIdList).Distinct().ToList();

                            mergedInvoiceItems.Add(firstInGroup);
                        }
                        else
                        {
                            mergedInvoiceItems.Add(invoiceCostGroup.First());
                        }
                    }
                }
                else //no need to merge
                {

                    mergedInvoiceItems.Add(itemToAdd);
                }
            }
            return mergedInvoiceItems;
        }

        private void UpdatePurchaseOrderInvoiceItem(long pdId, InvoicedItem dbInvoiceItem)
        {
            // Loads the detail by ID and sets both the key and the navigation property.
            var purchaseOrderDetail = DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrderDetail>(pdId);
            purchaseOrderDetail.InvoicedItemID = dbInvoiceItem.InvoicedItemID;
            // Setting the navigation ties the detail to the entity object itself. This matters for
            // an item created in this same call, whose ID is assigned only when changes are saved.
            purchaseOrderDetail.InvoicedItem = dbInvoiceItem;
            HelperFunctions.UpdateCommonFields(purchaseOrderDetail);
        }

        /// <summary>
        /// Copies the view's quantity, cost, discount, shipping and Active values into a new item
        /// on invoiceId. The view's Price goes into PriceAdjustment. The item is only added to the
        /// unit of work; FinalizeMerge saves it.
        /// </summary>
        private InvoicedItem CreateNewInvoicedItem(long invoiceId, InvoiceItemProductInfoView item)
        {
            var newInvoiceItem = new InvoicedItem()
            {
                QtyInvoiced = item.QtyInvoiced,
                InvoiceDiscountPercent = item.InvoiceDiscountPercent,
                InvoiceDiscountAmount = item.InvoiceDiscountAmount,
                InvoiceCost = item.InvoiceCost,
                InvoiceAdjustedCost = item.InvoiceAdjustedCost,
                Active = item.Active,
                ShippingCost = item.ShippingCost,
                VendorInvoiceID = invoiceId,
                PriceAdjustment = item.Price
            };
            HelperFunctions.SetCommonFields(newInvoiceItem, true);
            DataServiceUnitOfWork.DataAccessService.Add(newInvoiceItem);
            return newInvoiceItem;
        }

        /// <summary>
        /// Sets every child of invoiceId inactive and gives it the merged-into-parent status.
        /// Nothing is saved here.
        /// </summary>
        private void UpdateChildInvoices(long invoiceId)
        {
            var childInvoices = ResolveDataService<IInvoicingDataService>().GetChildInvoices(invoiceId);
            foreach (var childInvoice in childInvoices)
            {
                childInvoice.Active = false;
                childInvoice.InvoiceStatus = (byte)AxisConstantLibrary.InvoiceStatus.IsValidAndDataEntryCompleteMergedIntoParent;
            }            
        }

        /// <summary>
        /// Clears only the parent link and saves. The Active flag and InvoiceStatus set by
        /// FinalizeMerge stay as they were.
        /// </summary>
        public void UnMergeInvoice(long vendorInvoiceID)
        {
            using (ServiceDataAccessHandle)
            {
                var invoice = DataServiceUnitOfWork.DataAccessService.GetById<VendorInvoice>(vendorInvoiceID);
                invoice.ParentVendorInvoiceID = null;
                SaveChanges();
            }
        }

        private bool NeedToMergeGroupItems(IEnumerable<InvoiceItemProductInfoView> group)
        {
            // True only for two or more rows; Count() enumerates the group.
            return group.Count() > 1;
        }
    }
}
