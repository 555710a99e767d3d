/*
 * Records items returned to a vendor and keeps related records in step with them: the item's
 * returned firearms, its line on the vendor return's system purchase order, and the product's
 * quantity fields. SaveReturnedItem creates or updates the item and links it by UPC to a detail of
 * an associated purchase order. It then syncs the firearm rows and, per vendor action, creates,
 * refreshes or deactivates the system PO line. DeleteReturnedItem soft-deletes instead, and
 * SaveReturnedItem reuses it when an existing model arrives inactive. Both paths apply or reverse
 * the product effect before SaveChanges.
 */
using AutoMapper;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisDataService.Interfaces.ReturnedItemServices;
using AxisDataService.Interfaces.SerialTrackServices;
using AxisDataService.Interfaces.SetupServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Linq;

using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ReturnedServices;

using AxisBusinessService.Interfaces.CaseQuantityServices;
using AxisDataService.Interfaces.Product;
using Axis.Enterprise.Models;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Resources;
using AxisBusinessService.Model;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Implementation.Helpers;
using AxisBusinessService.Model.Enums;

namespace AxisBusinessService.Implementation.ReturnedServices
{
    [Export(typeof(IReturnedItemBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReturnedItemBusinessService : BusinessServiceBase, IReturnedItemBusinessService
    {
        /// <summary>
        /// Used only for UpdatePhysicalQoH when applying the product effect; the save and delete
        /// paths resolve their own IProductBusinessService for the UPC lookup.
        /// </summary>
        public IProductBusinessService ProductBusinessService { get; }

        [ImportingConstructor]
        public ReturnedItemBusinessService(IProductBusinessService productBusinessService)
        {
            this.ProductBusinessService = productBusinessService;            
        }
        /// <summary>
        /// Both getters open the data-access handle and return the data service's list for the
        /// vendor return unchanged.
        /// </summary>
        public List<ReturnedItemModel> GetReturnedItemsWithFirearms(long vendorReturnId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IReturnedItemDataService>().GetReturnedItemsWithFirearmsByVendorReturnId(vendorReturnId);
            }
        }
        public List<ReturnedItemModel> GetReturnedItems(long vendorReturnId)
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IReturnedItemDataService>().GetReturnedItemsByVendorReturnId(vendorReturnId);
            }
        }
        /// <summary>
        /// Soft delete: the item and each of its firearms are marked inactive, and the item's links
        /// to both purchase order details are cleared. Returns the InventoryNumber of every firearm
        /// on the item, including ones that were already inactive.
        /// </summary>
        public List<long> DeleteReturnedItem(long returnedItemid)
        {
            using (ServiceDataAccessHandle)
            {
                var returnedItem = DataServiceUnitOfWork.DataAccessService.GetById<ReturnedItem>(returnedItemid);
                returnedItem.Active = false;
                returnedItem.PurchaseOrderDetail = null;
                returnedItem.SystemPOPurchaseOrderDetail = null;
                HelperFunctions.UpdateCommonFields(returnedItem);
                var serialTrackIds = new List<long>();
                foreach (var returnedFirearm in returnedItem.ReturnedFirearms)
                {
                    returnedFirearm.Active = false;
                    serialTrackIds.Add(returnedFirearm.InventoryNumber);
                    HelperFunctions.UpdateCommonFields(returnedFirearm);
                }

                // The UPC lookup includes inactive products, so the effect is still reversed after
                // a product is deactivated.
                long productId = ResolveBusinessService<IProductBusinessService>().GetActiveOrInactiveProductIdByUpc(returnedItem.UPC);
                var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId);
                // Active is now false and the item has a saved ID, so only the reversal branch
                // runs: an effect of p changes physical QoH by -p. Unlike SaveReturnedItem,
                // firearm products are not skipped here.
                SetReturnedItemsEffectOnProductSummaryFields(returnedItem, product);
                SaveChanges();
                return serialTrackIds;
            }
        }
        /// <summary>
        /// Creates or updates one item under vendorReturnId, saves, and writes the entity's ID back
        /// to model.Id. An update whose model is inactive goes to DeleteReturnedItem, and nothing
        /// below that point runs.
        /// </summary>
        public void SaveReturnedItem(ReturnedItemModel model, long vendorReturnId)
        {
            using (ServiceDataAccessHandle)
            {
           
              
                var productId = ResolveBusinessService<IProductBusinessService>().GetActiveOrInactiveProductIdByUpc(model.UPC);
                var product = DataServiceUnitOfWork.DataAccessService.GetById<Product>(productId);
                // The system PO is used only by the Invoice, AwaitingCredit and CreditMemo
                // branches. SaveVendorReturn creates it before calling here whenever an active
                // item has one of those actions.
                var purchaseOrder = DataServiceUnitOfWork.DataAccessService.GetById<VendorReturn>(vendorReturnId).ReturnsSystemPo;

                ReturnedItem returnedItem;
                if (model.IsUpdate)
                {
                    if (!model.Active)
                    {
                        DeleteReturnedItem(model.Id);
                        return;
                    }

                    returnedItem =
                        DataServiceUnitOfWork.DataAccessService.GetById<ReturnedItem>(model.Id);
                    
                    returnedItem.UpdateEntity(model); //Update the existing entity
                }
                else
                {
                    // A new item keeps ReturnedItemID 0 until SaveChanges, which is how the
                    // product-effect step tells an add from an edit.
                    returnedItem = ReturnedItem.ConvertToEntity(model);
                    returnedItem.VendorReturnID = vendorReturnId;
                    DataServiceUnitOfWork.DataAccessService.Add(returnedItem);
                }

                // An Id of 0 means no purchase order is chosen. The first detail whose trimmed UPC
                // matches is linked; if none matches, any existing link stays.
                if (model.AssociatedPurchaseOrder != null && model.AssociatedPurchaseOrder.Id != 0)
                {
                    var purchaseOrderDetail =
                        DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(model.AssociatedPurchaseOrder.Id).PurchaseOrderDetails
                            .FirstOrDefault(n => n.UPC.Trim() == returnedItem.UPC.Trim());
                    if (purchaseOrderDetail != null)
                    {
                        returnedItem.PurchaseOrderDetailID = purchaseOrderDetail.PurchaseOrderDetailID;
                        returnedItem.PurchaseOrderDetail = purchaseOrderDetail;
                    }
                }

                SetReturnedFirearms(returnedItem, model.ReturnedFirearms);

                // A system PO line whose PO type no longer fits the action is deactivated first,
                // and the null reference makes SetSystemPurchaseOrderDetail build a new one.
                // Example: an item moving from Invoice to CreditMemo has a line on a DoNotPay PO.
                // That line is dropped, a new line is added, and the PO type becomes CreditMemo.
                // Unlisted actions leave the line untouched.
                switch (model.VendorAction)
                {
                    case VendorAction.Invoice:
                    case VendorAction.AwaitingCredit:
                        if (returnedItem.SystemPOPurchaseOrderDetail != null &&
                            returnedItem.SystemPOPurchaseOrderDetail.PurchaseOrder.POType ==
                            (short)PurchaseOrderType.CreditMemo)
                        {
                            DeactivateSystemPurchaseOrderDetail(returnedItem);
                        }

                        SetSystemPurchaseOrderDetail(purchaseOrder, returnedItem, model.VendorAction, product);
                        break;
                    // Write-off keeps no system PO line: an existing one on a CreditMemo or
                    // DoNotPay PO is deactivated and none is created.
                    case VendorAction.WriteOff:
                        if (returnedItem.SystemPOPurchaseOrderDetail != null)
                        {
                            if (returnedItem.SystemPOPurchaseOrderDetail.PurchaseOrder.POType == (short) PurchaseOrderType.CreditMemo  ||
                                returnedItem.SystemPOPurchaseOrderDetail.PurchaseOrder.POType == (short)PurchaseOrderType.DoNotPay)
                            {
                                DeactivateSystemPurchaseOrderDetail(returnedItem);
                            }
                        }
                        break;
                    case VendorAction.CreditMemo:
                        if (returnedItem.SystemPOPurchaseOrderDetail != null &&
                            returnedItem.SystemPOPurchaseOrderDetail.PurchaseOrder.POType ==
                            (short)PurchaseOrderType.DoNotPay)
                        {
                            DeactivateSystemPurchaseOrderDetail(returnedItem);
                        }
                        SetSystemPurchaseOrderDetail(purchaseOrder, returnedItem, model.VendorAction, product);
                        break;

                }

                if (!product.IsFirearm)
                {
                    SetReturnedItemsEffectOnProductSummaryFields(returnedItem, product);
                }

                SaveChanges();

                model.Id = returnedItem.ReturnedItemID;
            }
        }

        /// <summary>
        /// Adds a row for each active model with Id 0; new models that are already inactive are
        /// skipped. Models with an Id are matched by ReturnedFirearmID and can only be deactivated,
        /// which also clears the inventory link.
        /// </summary>
        private void SetReturnedFirearms(ReturnedItem returnedItem, List<ReturnedFirearmModel> returnedFirearmModels)
        {
            var newFirearms = returnedFirearmModels.Where(x => x.Id == 0 && x.Active);
            foreach (var newFirearm in newFirearms)
            {
                var returnedFirearm = new ReturnedFirearm
                {
                    InventoryNumber = (int)newFirearm.InventoryNumber,
                    Active = true
                };
                HelperFunctions.SetCommonFields(returnedFirearm);
                returnedItem.ReturnedFirearms.Add(returnedFirearm);
            }

            var existingFirearms = returnedFirearmModels.Where(x => x.Id > 0);
            foreach (var existingFirearm in existingFirearms)
            {
                var firearmToUpdate =
                    returnedItem.ReturnedFirearms.FirstOrDefault(x => x.ReturnedFirearmID == existingFirearm.Id);
                if (!existingFirearm.Active)
                {
                    firearmToUpdate.FirearmInventory = null;
                    firearmToUpdate.Active = false;
                }
                
            }
        }

        /// <summary>
        /// The detail is updated and deactivated before the reference is cleared, because
        /// afterwards the item no longer reaches it.
        /// </summary>
        private void DeactivateSystemPurchaseOrderDetail(ReturnedItem returnedItem)
        {
            HelperFunctions.UpdateCommonFields(returnedItem.SystemPOPurchaseOrderDetail);
            returnedItem.SystemPOPurchaseOrderDetail.Active = false;
            returnedItem.SystemPOPurchaseOrderDetail = null;
        }

        /// <summary>
        /// Only when the item has no line does this add one and set the whole PO's type: CreditMemo
        /// for CreditMemo, DoNotPay otherwise. Either way, the line is then refreshed from the
        /// item, so QtyOrdered follows QuantityReturned.
        /// </summary>
        private void SetSystemPurchaseOrderDetail(PurchaseOrder purchaseOrder, ReturnedItem returnedItem, VendorAction vendorAction, Product product)
        {
            if (returnedItem.SystemPOPurchaseOrderDetail == null)
            {
                var systemPurchaseOrderDetail = new PurchaseOrderDetail();
                HelperFunctions.SetCommonFields(systemPurchaseOrderDetail);
                systemPurchaseOrderDetail.Active = true;
                purchaseOrder.PurchaseOrderDetails.Add(systemPurchaseOrderDetail);
                returnedItem.SystemPOPurchaseOrderDetail = systemPurchaseOrderDetail;
                if (vendorAction == VendorAction.CreditMemo)
                {
                    purchaseOrder.POType = (short)PurchaseOrderType.CreditMemo;
                }
                else
                {
                    purchaseOrder.POType = (short)PurchaseOrderType.DoNotPay;
                }
            }

            returnedItem.SystemPOPurchaseOrderDetail.UPC = returnedItem.UPC;
            returnedItem.SystemPOPurchaseOrderDetail.ProductID = product.ProductID;
            returnedItem.SystemPOPurchaseOrderDetail.QtyOrdered = returnedItem.QuantityReturned;
            HelperFunctions.SetCommonFields(returnedItem.SystemPOPurchaseOrderDetail, returnedItem.SystemPOPurchaseOrderDetail != null);
        }

        /// <summary>
        /// A null effect from ReturnedHelper means there is nothing to change. Both branches use
        /// the same effect p: a saved active item gets -p then +p, a saved inactive one only -p,
        /// and a new active one only +p. VOHAdjustment is stored only when the item is active.
        /// </summary>
        private void SetReturnedItemsEffectOnProductSummaryFields(ReturnedItem returnedItem, Product product)
        {

            var productEffect = Helpers.ReturnedHelper.GetProductEffectFields(product, returnedItem, this.ResolveBusinessService<ICaseQuantityBusinessService>(), this.ResolveDataService<IProductDataService>());
            if (productEffect == null)
            {
                return;
            }
            var provider = DataServiceUnitOfWork.DataAccessService.DbContext as TALLARIOEntities;
            
            //Update for edit
            if(returnedItem.ReturnedItemID > 0)
            {
                product.UpdateQuantityOnOrder(provider);
                ProductBusinessService.UpdatePhysicalQoH(provider, product, -productEffect.PhysicalQoH);
            }

            //Update for update and add
            if (returnedItem.Active)
            {
                returnedItem.VOHAdjustment = productEffect.ValueOnHand;
                product.UpdateQuantityOnOrder(provider);
                ProductBusinessService.UpdatePhysicalQoH(provider, product, productEffect.PhysicalQoH);
            }

            
        }
    }
}
