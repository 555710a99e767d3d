/*
 * Applies one converted acknowledgement to the vendor's purchase orders and to the special order
 * details linked to them, all inside one data-access scope that ends with a single Save. The steps
 * share state through fields. First the special order details linked to the acknowledged PO's
 * lines are collected. Next the acknowledgement is split by shipping and the resulting orders are
 * loaded. Then each filtered product line sets the acknowledged quantity, moves up to that many
 * special order details onto the matching detail line, and, for non-UPC-serial items, saves the
 * acknowledged cost through the receiving service. Details left unclaimed at the end have their PO
 * links removed.
 */
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Acknowledgement;
using AxisBusinessService.Interfaces.SpecialOrderServices;
using AxisCommonModel;
using UIModels;
using Axis.Enterprise.DIContainer;
using AxisBaseBusinessService.Implementation;
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Interfaces;
using AxisBaseDataService.Interfaces;
using AxisDataService.Interfaces.SpecialOrder;
using AxisDataService.Interfaces.PurchaseOrderServices;
using System.Collections.Generic;
using PurchaseOrder = TALLARIO.DataLayer.PurchaseOrder;
using PurchaseOrderDetail = TALLARIO.DataLayer.PurchaseOrderDetail;

namespace AxisBusinessService.Implementation.PurchaseOrderServices.Acknowledgement
{
    /// <summary>
    /// This service processes an ZenlaNex acknowledgement.
    /// </summary>    
    [Export(typeof(IProcessOrderAcknowledgement))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProcessOrderAcknowledgement : BusinessServiceBase, IProcessOrderAcknowledgement
    {
        /// <summary>
        /// Set at the start of ProcessAcknowledgement; every later step reads the PO number and
        /// product lines from it.
        /// </summary>
        private OrderAcknowledgement _acknowledgement;

        private ISpecialOrderBusinessService _salesOrderBusinessService; 
        private ISpecialOrderDataService _salesOrderDataService; 
        private IPurchaseOrderDataService _purchaseOrderDataService; 

        /// <summary>
        /// Filled by SplitPurchaseOrderByShipping and searched by PO number in GetPODetailToUpdate.
        /// </summary>
        private IList<PurchaseOrder> _splitPOByShippingMethodList = new List<PurchaseOrder>();
        /// <summary>
        /// Special order details still waiting to be relinked; each relinked entry is removed, so
        /// what remains after the updates is what gets unlinked.
        /// </summary>
        private List<SpecialOrderDetail> _specialOrderDetails = new List<SpecialOrderDetail>();

        public ProcessOrderAcknowledgement()
        {
            _salesOrderBusinessService = ServiceLocator.GetInstance<ISpecialOrderBusinessService>();
            _salesOrderDataService = DataServiceUnitOfWork.ResolveDataService<ISpecialOrderDataService>();
            _purchaseOrderDataService = DataServiceUnitOfWork.ResolveDataService<IPurchaseOrderDataService>();
        }

        /// <summary>
        /// This service processes an ZenlaNex acknowledgement.
        /// </summary>
        /// <param name="acknowledgement"></param>
        public void ProcessAcknowledgement(OrderAcknowledgement acknowledgement)
        {
            using (ServiceDataAccessHandle)
            {
                _acknowledgement = acknowledgement;


                // The links must be gathered before ApplyAcknowledgementUpdates consumes them, and
                // the split orders must be loaded before detail lines can be looked up in them.
                CreateSpecialOrderDetailsList(_acknowledgement.PONumber);
                SplitPurchaseOrderByShipping();
                ApplyAcknowledgementUpdates();
                RemoveRemainingSpecialOrderDetailLinks();
                DataServiceUnitOfWork.Save();
            }
        }

        private void SplitPurchaseOrderByShipping()
        {
            var acknowledgementService = ServiceLocator.GetInstance<ISplitOrderAcknowledgementByShipping>();
            var purchaseOrderIdList = acknowledgementService.SplitOrderAcknowledgement(_acknowledgement);

            foreach (long id in purchaseOrderIdList)
            {
                _splitPOByShippingMethodList.Add(DataServiceUnitOfWork.DataAccessService.GetById<PurchaseOrder>(id));    
            }
        }

        private void ApplyAcknowledgementUpdates()
        {
            var service = ServiceLocator.GetInstance<UIRequestProcessorService.Interfaces.IReceivingService>();
            foreach (ProductAcknowledgement productAck in _acknowledgement.FilteredProductAcknowledgements)
            {
                PurchaseOrderDetail purchaseOrderDetail = GetPODetailToUpdate(productAck);
                if (purchaseOrderDetail != null)
                {   
                    var receivedItem = service.GetPurchaseOrderReceivedItems(purchaseOrderDetail.PurchaseOrderID);
                    // Overwrites the acknowledged quantity with the allocated quantity rather than
                    // adding to it.
                    purchaseOrderDetail.QtyAcknowledged = productAck.QtyAllocated;

                    if (_specialOrderDetails.Any())
                    {
                        // With QtyAllocated 3 and only two matching details, both are relinked and
                        // the third pass finds none and breaks.
                        for (int i = 0; i < productAck.QtyAllocated; i++)
                        {
                            // Picks the matching detail with the oldest UpdateDateTime first.
                            var specialOrderDetail =
                                _specialOrderDetails
                                    .Where(sod => sod.ProductID == purchaseOrderDetail.ProductID)
                                    .OrderBy(sod => sod.UpdateDateTime).FirstOrDefault();

                            if (specialOrderDetail == null)
                            {
                                break;
                            }

                            UpdateSpecialOrderWithNewPODetailIDByID(
                                specialOrderDetail.SpecialOrderDetailID,
                                purchaseOrderDetail.PurchaseOrderDetailID);
                            
                            _specialOrderDetails.Remove(specialOrderDetail);
                        }
                    }

                    // Only the cost matters here; QtyReceived is set to 0 so the save records the
                    // new cost without receiving stock.
                    if (!purchaseOrderDetail.IsUPCSerialItem)
                    {
                        var item = receivedItem.FirstOrDefault(x => x.PurchaseOrderDetailId == purchaseOrderDetail.PurchaseOrderDetailID);
                        item.Cost = productAck.Cost;
                        item.QtyReceived = 0;
                        // We are updating the cost in the cost detail so we can pass 0 for the new quantity (it won't be used)
                        service.SaveReceivedItem(item);
                    }
                }
            }
        }

        private PurchaseOrderDetail GetPODetailToUpdate(ProductAcknowledgement productAck)
        {
            // The split order is found by the number the helper builds from the acknowledged PO
            // number plus this line's ShipFrom and ShipVia.
            string poNumber = ZenlaNexPONumberHelper.BuildZenlaNexPONumber(
                _acknowledgement.PONumber, productAck.ShipFrom, productAck.ShipVia, false);

            // First throws when no split order has that number, which leaves
            // ProcessAcknowledgement before Save; a product missing from the split order yields
            // null and the line is skipped.
            return _splitPOByShippingMethodList
                .First(p => p.PurchaseOrderNumber == poNumber)
                .PurchaseOrderDetails.FirstOrDefault(pd => pd.ProductID == productAck.ProductID); 
        }

        private void CreateSpecialOrderDetailsList(string poNumber)
        {
            // Cleared so that links collected for an earlier acknowledgement are not reused.
            _specialOrderDetails.Clear();

            var purchaseOrder = _purchaseOrderDataService.GetPurchaseOrderByPONumber(poNumber);
            // When no order has this number the list stays empty, so no relinking happens and
            // nothing is unlinked.
            if (purchaseOrder?.PurchaseOrderDetails != null)
            {
                foreach (var poDetail in purchaseOrder.PurchaseOrderDetails)
                {
                    var specialOrderDetail = _salesOrderDataService
                                                .GetSpecialOrderDetailToLinkPurchaseOrder(poDetail.PurchaseOrderDetailID);

                    if (specialOrderDetail != null)
                    {
                        // The lookup returns a collection for each detail line, so all of its
                        // entries are added.
                        _specialOrderDetails.AddRange(specialOrderDetail);
                    }    
                }
            }
        }

        private void RemoveRemainingSpecialOrderDetailLinks()
        {
            // Receives only the details that no acknowledged quantity claimed.
            _salesOrderBusinessService.RemovePurchaseOrderLinks(_specialOrderDetails);
        }

        private void UpdateSpecialOrderWithNewPODetailIDByID(long specialOrderDetailID, long newPODetailID)
        {
            _salesOrderBusinessService.UpdateSpecialOrderWithNewPODetailIDByID(specialOrderDetailID, newPODetailID);
        }
    }
}
