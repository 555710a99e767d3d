/*
 * Links a special order to a purchase order by folding each special order line into the purchase
 * order. A line either raises the quantity of the purchase order line with the same UPC or becomes
 * a new line of quantity one. The entry method stores both orders in fields, prefixes the purchase
 * order number, builds and links the lines, then updates the purchase order and saves, all inside
 * one ServiceDataAccessHandle scope. The helpers read those fields, so they depend on that call
 * order.
 */
using AxisBaseBusinessService.Implementation;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Resources;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Interfaces.PurchaseOrderServices;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    [Export(typeof(ILinkPurchaseOrderSpecialOrderBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class LinkPurchaseOrderSpecialOrderBusinessService : BusinessServiceBase, ILinkPurchaseOrderSpecialOrderBusinessService
    {
        /// <summary>
        /// Set by the entry point on each call; as a non-shared part, each export gets its own
        /// instance.
        /// </summary>
        PurchaseOrder _purchaseOrder;
        SpecialOrder _specialOrder;

        void ILinkPurchaseOrderSpecialOrderBusinessService.LinkPurchaseOrderSpecialOrder(PurchaseOrder purchaseOrder, SpecialOrder specialOrder)
        {
            using (ServiceDataAccessHandle)
            {
                _purchaseOrder = purchaseOrder;
                _specialOrder = specialOrder;
                SetPurchaseOrderNumber();
                CreatePurchaseOrderDetails();
                // Saving runs last, so the detail adds and updates registered in the loop reach
                // the same SaveChanges call as the renamed purchase order.
                SavePurchaseOrderLinkUpdates();
            }
        }

        private void CreatePurchaseOrderDetails()
        {
            foreach (var soDetail in _specialOrder.SpecialOrderDetails)
            {
                // Lines are matched by UPC only, and each matching special order line adds one to
                // the existing line's quantity.
                var purchaseOrderDetail = _purchaseOrder.PurchaseOrderDetails.FirstOrDefault(n => n.UPC == soDetail.UPC);
                if (purchaseOrderDetail != null)
                {
                    purchaseOrderDetail.QtyOrdered++;
                }
                else
                {
                    purchaseOrderDetail = CreatePurchaseOrderDetail(soDetail);
                }

                LinkAndUpdate(purchaseOrderDetail, soDetail);
            }

        }

        /// <summary>
        /// Points the special order line at its purchase order line and registers both lines with
        /// the data access service. Add is called whether the detail was just created or was
        /// already on the order.
        /// </summary>
        private void LinkAndUpdate(PurchaseOrderDetail poOrderDetail, SpecialOrderDetail soDetail)
        {
            soDetail.PurchaseOrderDetail = poOrderDetail;
            DataServiceUnitOfWork.DataAccessService.Add<PurchaseOrderDetail>(poOrderDetail);
            DataServiceUnitOfWork.DataAccessService.Update<SpecialOrderDetail>(soDetail);
        }

        private void SetPurchaseOrderNumber()
        {
            // The prefix is added unconditionally, so "1234" becomes "SO-1234", and a second call
            // on the same order gives "SO-SO-1234".
            _purchaseOrder.PurchaseOrderNumber = "SO-" + _purchaseOrder.PurchaseOrderNumber;
        }

        private PurchaseOrderDetail CreatePurchaseOrderDetail(SpecialOrderDetail soDetail)
        {
            var purchaseOrderDetail = new PurchaseOrderDetail();
            HelperFunctions.SetCommonFields(purchaseOrderDetail);
            purchaseOrderDetail.PurchaseOrder = _purchaseOrder;
            // A missing ProductID becomes 0.
            purchaseOrderDetail.ProductID = soDetail.ProductID.GetValueOrDefault();
            purchaseOrderDetail.UPC = soDetail.UPC;
            purchaseOrderDetail.Description = soDetail.Description;
            // Each special order line stands for one unit.
            purchaseOrderDetail.QtyOrdered = 1;
            purchaseOrderDetail.QtyReceived = 0;
            purchaseOrderDetail.EstimatedCost = soDetail.Cost;
            purchaseOrderDetail.PurchaseOrder = _purchaseOrder;
            return purchaseOrderDetail;
        }

        private void SavePurchaseOrderLinkUpdates()
        {
            DataServiceUnitOfWork.DataAccessService.Update<PurchaseOrder>(_purchaseOrder);
            DataServiceUnitOfWork.DataAccessService.SaveChanges();
        }
    }
    }
